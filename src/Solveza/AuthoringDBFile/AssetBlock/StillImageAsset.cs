/*
 * Holds still-image asset records for XML serialization, with an optional OdsInfo block giving a
 * data offset and length. GetCopy duplicates a record so the copy gets its own OdsInfo.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class OdsInfoType
	{
		public uint DataOffset;
		public uint DataLength;
		[DefaultValue (0)]
		public int OrigImageID;

		public OdsInfoType ()
		{
		}
	}

	public class OdsInfoType1 : OdsInfoType
	{
		/// <summary>
		/// Hides the inherited int OrigImageID with a uint field; code reading through an
		/// OdsInfoType reference sees the base field.
		/// </summary>
		public uint OrigImageID;

		public OdsInfoType1 ()
		{
		}
	}

	public class StillImageAsset
	{
		[XmlAttribute]
		public int ID;

		[XmlAttribute]
		public int EncodeType;

		public string FilePath;
		public string Name;
		public int ParentFolderID;
		public bool IsVirtual;
		public uint FileSize;
		public string FileTime;
		public int ImageWidth;
		public int ImageHeight;
		public string Hash;

		public OdsInfoType OdsInfo;

		[XmlIgnore]
		public int ObjectID;

		[XmlIgnore]
		public string MenuPNGFileName;

		public StillImageAsset ()
		{
			EncodeType = 13;
			ParentFolderID = -10;
			Hash = "";
		}

		public StillImageAsset (int ID)
		{
			EncodeType = 13;
			ParentFolderID = -10;
			this.ID = ID;
			Hash = "";
		}

		public StillImageAsset GetCopy ()
		{
			// MemberwiseClone is shallow, so OdsInfo is rebuilt below. The new object is always a
			// base OdsInfoType, even when the source was an OdsInfoType1.
			StillImageAsset copy = (StillImageAsset) MemberwiseClone ();
			if (copy.OdsInfo != null) {
				copy.OdsInfo = new OdsInfoType ();
				copy.OdsInfo.DataOffset = this.OdsInfo.DataOffset;
				copy.OdsInfo.DataLength = this.OdsInfo.DataLength;
				copy.OdsInfo.OrigImageID = this.OdsInfo.OrigImageID;
			}
			return copy;
		}
	}
}
