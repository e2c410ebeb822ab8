using System;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	/// <summary>
	/// "TextSTAsset" is defined in tns:DialogResourceBaseType.
	/// "TextSTAssetType" is defined in AssetListType.
	/// </summary>
	public class TextSTAsset
	{
		//
		// Attribute in DialogResourceBaseType
		//
		/// <summary>
		/// tns:TextSTAssetType - know as clip ID. ID is not clip ID, but the clip ID is set in this field.
		/// </summary>
		[XmlAttribute]
		public int ID;

		//
		//  Attribute in TextSTAssetType
		//
		[XmlAttribute]
		public int EncodeType;
		/// <summary>
		/// Only ID, EncodeType and UpdateFlag are written as XML attributes. The unmarked public
		/// fields below are written as child elements in declaration order.
		/// </summary>
		[XmlAttribute]
		public bool UpdateFlag;
		//
		// Element in TextSTAssetType
		//
		public string FilePath;
		public string Name;
		public int ParentFolderID;
		public bool IsVirtual;
		/// <summary>
		/// FileSize is ulong here but uint in StillImageAsset, so converting between the two can
		/// truncate.
		/// </summary>
		public ulong FileSize;
		public string FileTime;
		public bool IsCreateAUMap;
		public string LanguageCode;
		public int VideoWidth;
		public int VideoHeight;
		public int VideoFrameRate;
		public bool VideoDrop;
		public ISRCType ISRC;
		public int DialogStyleIDRef;
		public int CharactorCode;
		public DialogPresentationIDList DialogPresentationIDList;
		public BackColorInfoType BackColorInfo;

		/// <summary>
		/// These two fields are marked XmlIgnore, so they are never written to the XML and come
		/// back as 0 after loading.
		/// </summary>
		[XmlIgnore]
		public int		m_clipID;						// 運用ではDialogStyle.xmlの各スタイル番号を指す(無くてもいいかも）
		[XmlIgnore]
		public int		m_PID;							// パイプID

		public TextSTAsset()
		{
		}
	}
}
