/*
 * Defines the XML-serializable records for IG and PG epochs, display sets and pages, and links
 * them into a hierarchy by integer IDs. A page's parent is a display set, a display set's parent
 * is an epoch, and an epoch's parent is the idPG passed to it. Callers build each object with its
 * ID constructor, which sets a fixed DataType code and, for some types, creates the list wrappers.
 * They then call Connect, which writes ParentObjectID and records the related IDs. Some ID lists
 * grow one entry at a time through ArrayUtils.AddToList, while others are replaced wholesale by an
 * array the caller passes in.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PGIGTextSTBlock
{
	//IGEpoch
	public class IGEpochType
	{
		/// <summary>
		/// ID and DataType are written as XML attributes, and the remaining public fields become
		/// child elements.
		/// </summary>
		[XmlAttribute]public int ID;
		[XmlAttribute]public int DataType;
		public string Name;
		public int ParentObjectID;
		public bool IsVirtual;
		public DisplaySetIDListType DisplaySetIDList;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor; it leaves DataType at 0, whereas the
		/// ID constructor sets 17.
		/// </summary>
		public IGEpochType()
		{
		}

		public IGEpochType(int ID)
		{
			this.DataType = 17;
			this.ID = ID;
		}

		/// <summary>
		/// Calling this again overwrites the parent but adds another display set ID rather than
		/// replacing the earlier one.
		/// </summary>
		public void Connect(int idPG, int idDisplaySet)
		{
			this.ParentObjectID = idPG;
			this.AddDisplaySet(idDisplaySet);
		}
		/// <summary>
		/// displayset 연결함수
		/// </summary>
		/// <param name="idDisplaySet"></param>
		public void AddDisplaySet(int idDisplaySet)
		{
			// DisplaySetIDList is a struct, so it always exists; only the inner array is created on
			// demand.
			if(this.DisplaySetIDList.DisplaySetIDRef == null)
			{
				this.DisplaySetIDList.DisplaySetIDRef = new int[0];
			}
			// The array is passed by ref so the helper can put a different array into the field.
			DVDtoBD.Utils.ArrayUtils.AddToList(ref this.DisplaySetIDList.DisplaySetIDRef, idDisplaySet);
		}
	}
	/// <summary>
	/// PGEpoch Window 연결
	/// </summary>
	public class WindowIDListType
	{
		/// <summary>
		/// XmlElement on an array writes each ID as its own WindowIDRef element directly inside the
		/// wrapper, with no extra element around the array.
		/// </summary>
		[XmlElement("WindowIDRef")]public int[] WindowIDRef;
	}
	//PGEpoch
	public class PGEpochType
	{
		[XmlAttribute]public int ID;
		[XmlAttribute]public int DataType;
		public string Name;
		public int ParentObjectID;
		public bool IsVirtual;
		public DisplaySetIDListType DisplaySetIDList;
		public WindowIDListType WindowIDList;

		public PGEpochType()
		{
		}

		/// <summary>
		/// DataType 18 here, against 17 for IGEpochType, is how the two epoch kinds differ in the
		/// serialized data.
		/// </summary>
		public PGEpochType(int ID)
		{
			this.DataType = 18;
			this.ID = ID;
		}
		/// <summary>
		/// PG연결관계 설정
		/// </summary>
		/// <param name="idPG"></param>
		/// <param name="idDisplaySet"></param>
		/// <param name="idWindow"></param>
		public void Connect(int idPG, int idDisplaySet, int idWindow)
		{
			this.ParentObjectID = idPG;
			this.AddDisplaySet(idDisplaySet);
			this.AddWindow(idWindow);
		}
		public void AddDisplaySet(int idDisplaySet)
		{
			// Unlike the IG epoch, a null DisplaySetIDRef is not replaced by an empty array first;
			// AddToList makes it. DisplaySetIDList is a struct, so it always exists.
			DVDtoBD.Utils.ArrayUtils.AddToList(ref this.DisplaySetIDList.DisplaySetIDRef, idDisplaySet);
		}
		/// <summary>
		/// window 추가
		/// </summary>
		/// <param name="idWindow"></param>
		public void AddWindow(int idWindow)
		{
			// The wrapper is created on first use, so an epoch made by either constructor can take
			// windows.
			if(this.WindowIDList == null)
			{
				this.WindowIDList = new WindowIDListType();
			}
			DVDtoBD.Utils.ArrayUtils.AddToList(ref this.WindowIDList.WindowIDRef, idWindow);
		}
	}
	/// <summary>
	/// IGDisplaySet
	/// </summary>
	public class PageIDListType
	{
		[XmlElement("PageIDRef")]public int[] PageIDRef;
	}
	public class PaletteIDListType
	{
		[XmlElement("PaletteIDRef")]public int[] PaletteIDRef;
	}

	public class IGDisplaySetType
	{
		[XmlAttribute]public int ID;
		[XmlAttribute]public int DataType;
		public string Name;
		public int ParentObjectID;
		public bool IsVirtual;
		public PaletteIDListType PaletteIDList;
		public int StreamModel;
		public int UserInterfaceModel;
		public StreamModelInfoType StreamModelInfo;
		public uint UserTimeOutDuration;
		public PageIDListType PageIDList;
		public int EpochFlag;
		public uint PTS;

		public IGDisplaySetType()
		{
			// Both constructors set DataType 19 and EpochFlag 128, so a deserialized or
			// default-built display set already carries them.
			this.DataType = 19;
			this.EpochFlag = 128;
		}

		public IGDisplaySetType(int ID)
		{
			this.DataType = 19;
			this.ID = ID;
			this.EpochFlag = 128;
			this.PageIDList = new PageIDListType();
			this.PaletteIDList = new PaletteIDListType();
		}

		/// <summary>
		/// The caller's arrays are stored as they are and replace any earlier lists. This needs the
		/// wrappers that the ID constructor creates: after the parameterless constructor they are
		/// null, and these assignments throw NullReferenceException.
		/// </summary>
		public void Connect(int idEpoch, int[] idPalette, int[] idPage)
		{
			this.ParentObjectID = idEpoch;
			this.PaletteIDList.PaletteIDRef = idPalette;
			this.PageIDList.PageIDRef = idPage;
		}
	}
	//PGDisplaySet
	public class PGDisplaySetType
	{
		[XmlAttribute]public int ID;
		[XmlAttribute]public int DataType;
		public string Name;
		public int ParentObjectID;
		public bool IsVirtual;
		public int PaletteUpdateFlag;
		public int PaletteIDRef;
		public CompositionObjectIDListType CompositionObjectIDList;
		public int PageIDRef;
		public int EpochFlag;
		public Solveza.AuthoringDBFile.AssetBlock.BackColorInfoType BackColorInfo;

		public PGDisplaySetType()
		{
			this.DataType = 20;
			this.BackColorInfo = new Solveza.AuthoringDBFile.AssetBlock.BackColorInfoType();
			this.EpochFlag = 128;
		}

		public PGDisplaySetType(int ID, int epochFlag)
		{
			this.DataType = 20;
			this.ID = ID;
			this.BackColorInfo = new Solveza.AuthoringDBFile.AssetBlock.BackColorInfoType();
			// The values 0 to 3 map to n times 64, so 1 gives 64 and 3 gives 192. Any other value,
			// for example 5 or -1, falls to 128, the same as the parameterless constructor.
			switch(epochFlag)
			{
				case 0:
					this.EpochFlag = 0; break;
				case 1:
					this.EpochFlag = 64; break;
				case 2:
					this.EpochFlag = 128; break;
				case 3:
					this.EpochFlag = 192; break;
				default:
					this.EpochFlag = 128; break;
			}
		}

		public void Connect(int idEpoch, int idPalette, int idComposition, int idPage)
		{
			this.ParentObjectID = idEpoch;
			this.PaletteIDRef = idPalette;
			this.PageIDRef = idPage;
			// CompositionObjectIDList is a struct, so it always exists; the palette and page are
			// single references that are overwritten, while compositions accumulate.
			DVDtoBD.Utils.ArrayUtils.AddToList(ref this.CompositionObjectIDList.CompositionObjectIDRef, idComposition);
		}
	}
	//IGPage연결 BOG
	public class BOGIDListType
	{
		[XmlElement("BOGIDRef")]public int[] BOGIDRef;
	}
	//IGPage
	public class IGPageType
	{
		[XmlAttribute]public int ID;
		[XmlAttribute]public int DataType;
		public string Name;
		public int ParentObjectID;
		public bool IsVirtual;
		public int PageID;
		public int PageVersionNumber;
		public int UOMaskTableIDRef;
		public int InEffectIDRef;
		public int OutEffectIDRef;
		public int AnimationFrameRateCode;
		/// <summary>
		/// Both button reference arrays serialize as repeated elements of the same name, and a null
		/// array produces no element.
		/// </summary>
		[XmlElement("DefaultSelectedButtonIDRef")]public int[] DefaultSelectedButtonIDRef;
		public int DefaultActivatedButtonState;
		[XmlElement("DefaultActivatedButtonIDRef")]public int[] DefaultActivatedButtonIDRef;
		public int PaletteIDRef;
		public BOGIDListType BOGIDList;
		public Solveza.AuthoringDBFile.AssetBlock.BackColorInfoType BackColorInfo;

		public IGPageType()
		{
		}

		public IGPageType(int ID)
		{
			this.DataType = 21;
			this.ID = ID;
			this.BackColorInfo = new Solveza.AuthoringDBFile.AssetBlock.BackColorInfoType();
			this.BOGIDList = new BOGIDListType();
		}
		/// <summary>
		/// This overload only changes the parent; the mask, effect and BOG references keep whatever
		/// values they had.
		/// </summary>
		public void Connect(int idDisplaySet)
		{
			//id 변경
			this.ParentObjectID = idDisplaySet;
		}
		/// <summary>ver 1.0.0</summary>
		public void Connect(int idDisplaySet, int idMask, int idEffectIn, int idEffectOut, int[] idBOGList)
		{
			//id 변경
			this.ParentObjectID = idDisplaySet;
			this.UOMaskTableIDRef = idMask;
			this.InEffectIDRef = idEffectIn;
			this.OutEffectIDRef = idEffectOut;
			// This guard lets a page built by the parameterless constructor be connected; the
			// wrapper then holds the caller's array reference.
			if(this.BOGIDList == null)
			{
				this.BOGIDList = new BOGIDListType();
			}
			this.BOGIDList.BOGIDRef = idBOGList;
		}
	}
	//PGPage
	public class PGPageType
	{
		[XmlAttribute]public int ID;
		[XmlAttribute]public int DataType;
		public string Name;
		public int ParentObjectID;
		public bool IsVirtual;
		public ulong StartTime;
		public ulong EndTime;

		public PGPageType()
		{
		}

		public PGPageType(int ID)
		{
			this.DataType = 22;
			this.ID = ID;
		}

		public void Connect(int idDisplaySet)
		{
		   //id 변경
			this.ParentObjectID = idDisplaySet;
		}

		/// <summary>
		/// Start and end are stored without checking their order; being ulong, neither can be
		/// negative.
		/// </summary>
		public void SetTimes(ulong startTime, ulong endTime)
		{
			this.StartTime = startTime;
			this.EndTime = endTime;
		}
	}
	//Effect
	public class EffectIDListType
	{
		/// <summary>
		/// Effect IDs use the same flattened XML layout, with one EffectIDRef element per ID; no
		/// code here fills this list.
		/// </summary>
		[XmlElement("EffectIDRef")]public int[] EffectIDRef;
	}
}
