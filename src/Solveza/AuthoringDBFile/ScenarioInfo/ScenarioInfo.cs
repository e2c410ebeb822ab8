/*
 * Plain structs that XmlSerializer maps to and from the scenario XML, with no logic of their own.
 * Each *INFO_type struct wraps one array whose items are written as repeated child elements named
 * by its XmlElement attribute, with no extra wrapping element. Each item struct keeps its ids as
 * XML attributes, and its LOCATION and EXTEND fields as child elements. Fields marked XmlIgnore
 * never reach the XML, so after reading they hold 0 until other code fills them. Being structs,
 * items taken out of an array are copies, so changes must be written back into the array to stick.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.ScenarioInfo
{
	/// <summary>
	/// IGINFO_type の概要の説明です。
	/// </summary>
	public struct IGINFO_type
	{
		/// <summary>
		/// Each ScenarioIG is written as an &lt;IG&gt; element directly under this struct's
		/// element, so two entries give two sibling &lt;IG&gt; elements.
		/// </summary>
		[XmlElement("IG")]
		public ScenarioIG[]			IG;
	}

	/// <summary>
	/// INDEXINFO_type の概要の説明です。
	/// </summary>
	public struct INDEXINFO_type
	{
		/// <summary>
		/// The XmlElement name, not the field type, sets the tag, so this array reads and writes
		/// &lt;INDEX&gt; children.
		/// </summary>
		[XmlElement("INDEX")] public INDEX_type[]			INDEX;
	}

	/// <summary>
	/// INDEX_type の概要の説明です。
	/// </summary>
	public struct INDEX_type
	{
		/// <summary>
		/// Marked XmlAttribute, so these ints appear as attributes on the &lt;INDEX&gt; tag rather
		/// than as child elements.
		/// </summary>
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							type;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;

					   /// <summary>
					   /// Has no attribute, so it becomes a &lt;LOCATION&gt; child element, and
					   /// EXTEND becomes an &lt;EXTEND&gt; child holding true or false.
					   /// </summary>
					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;

		// GUI 用情報
					   [XmlIgnore] public int				objectID;
	}

	/// <summary>
	/// LOCATION_type の概要の説明です。
	/// </summary>
	public struct LOCATION_type
	{
		/// <summary>
		/// The coordinates are attributes, so a location looks like &lt;LOCATION x="10"
		/// y="20"/&gt;.
		/// </summary>
		[XmlAttribute] public int							x;
		[XmlAttribute] public int							y;
	}

	/// <summary>
	/// MOINFO_type の概要の説明です。
	/// </summary>
	public struct MOINFO_type
	{
		/// <summary>
		/// MOINFO, PLINFO, PLMKINFO and TITLEINFO all hold ScenarioBox, and only the element name
		/// tells them apart in the XML.
		/// </summary>
		[XmlElement("MO")] public ScenarioBox[]				MO;
	}

	/// <summary>
	/// PAGEINFO_type の概要の説明です。
	/// </summary>
	public struct PAGEINFO_type
	{
		[XmlElement("PAGE")] public ScenarioPAGE[]			PAGE;
	}

	/// <summary>
	/// PIINFO_type の概要の説明です。
	/// </summary>
	public struct PIINFO_type
	{
		[XmlElement("PI")] public ScenarioPI[]				PI;
	}

	/// <summary>
	/// PLINFO_type の概要の説明です。
	/// </summary>
	public struct PLINFO_type
	{	
		[XmlElement("PL")] public ScenarioBox[]				PL;
	}

	/// <summary>
	/// PLMKINFO_type の概要の説明です。
	/// </summary>
	public struct PLMKINFO_type
	{
		[XmlElement("PLMK")] public ScenarioBox[]			PLMK;
	}

	/// <summary>
	/// SPIINFO_type の概要の説明です。
	/// </summary>
	public struct SPIINFO_type
	{
		[XmlElement("SPI")] public ScenarioSPI[]			SPI;
	}

	/// <summary>
	/// ScenarioBO の概要の説明です。
	/// </summary>
	public struct ScenarioBO
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;
		/// <summary>
		/// Unlike ScenarioBox, this item also carries an index attribute.
		/// </summary>
		[XmlAttribute] public int							index;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
	}

	/// <summary>
	/// ScenarioBOG の概要の説明です。
	/// </summary>
	public struct ScenarioBOG
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;
		[XmlAttribute] public int							index;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
	}

	/// <summary>
	/// ScenarioBox の概要の説明です。
	/// </summary>
	public struct ScenarioBox
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;

		// GUI 用情報
					   [XmlIgnore] public int				objectID;
					   /// <summary>
					   /// Like objectID, this is excluded from serialization, so it starts at 0
					   /// after reading and is lost on writing.
					   /// </summary>
					   [XmlIgnore] public int				BDID;
	}

	/// <summary>
	/// ScenarioDISPSET の概要の説明です。
	/// </summary>
	public struct ScenarioDISPSET
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							type;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;
		[XmlAttribute] public int							index;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
	}

	/// <summary>
	/// ScenarioEPOCH の概要の説明です。
	/// </summary>
	public struct ScenarioEPOCH
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							type;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;
		[XmlAttribute] public int							index;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
	}

	/// <summary>
	/// ScenarioIG の概要の説明です。
	/// </summary>
	public struct ScenarioIG
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;
		[XmlAttribute] public int							index;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
	}

	/// <summary>
	/// ScenarioPAGE の概要の説明です。
	/// </summary>
	public struct ScenarioPAGE
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							type;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;
		[XmlAttribute] public int							index;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
	}

	/// <summary>
	/// ScenarioPI の概要の説明です。
	/// </summary>
	public struct ScenarioPI
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
					   /// <summary>
					   /// A plain bool with no XmlAttribute, so it is stored as a child element
					   /// beside EXTEND.
					   /// </summary>
					   public bool							IsDispPlmark;
					   /// <summary>
					   /// Serialized as a child element named after the field.
					   /// </summary>
					   public SelectedIGIndexListType		SelectedIGIndexList;
	}

	/// <summary>
	/// ScenarioSPI の概要の説明です。
	/// </summary>
	public struct ScenarioSPI
	{
		[XmlAttribute] public int							id;
		[XmlAttribute] public int							parentId;
		[XmlAttribute] public int							parentType;

					   public LOCATION_type					LOCATION;
					   public bool							EXTEND;
					   public SelectedIGIndexListType		SelectedIGIndexList;
	}

	/// <summary>
	/// TITLEINFO_type の概要の説明です。
	/// </summary>
	public struct TITLEINFO_type
	{
		/// <summary>
		/// Uses ScenarioBox under the TITLE tag, so it has the same shape as the MO and PL entries.
		/// </summary>
		[XmlElement("TITLE")] public ScenarioBox[]			TITLE;
	}
}
