/*
 * Structs that XmlSerializer maps to a nested XML tree: HDMVExport holds one InteractiveGraphic,
 * which holds one DisplaySet, which holds Page elements. Each page holds ButtonOverlapGroup
 * elements with Buttons inside. Names, paths, positions and sizes are XML attributes, while nested
 * structs and arrays become child elements.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Solveza.Designer
{
	/// <summary>
	/// ButtonOverlapGroupType の概要の説明です。
	/// </summary>
	public struct ButtonOverlapGroupType
	{
		[XmlAttribute] public string						name;
		/// <summary>
		/// Each button in the group is a repeated &lt;Button&gt; child of the
		/// &lt;ButtonOverlapGroup&gt; element.
		/// </summary>
		[XmlElement("Button")] public ButtonType[]			Buttons;
	}

	/// <summary>
	/// ButtonType の概要の説明です。
	/// </summary>
	public struct ButtonType
	{
		[XmlAttribute] public string						name;
		[XmlAttribute] public int							x;
		[XmlAttribute] public int							y;

					   /// <summary>
					   /// Each state is a child element named after its field, and each one lists
					   /// its own Graphic elements.
					   /// </summary>
					   public State							Normal;
					   public State							Active;
					   public State							Selected;
	}

	/// <summary>
	/// DisplaySetType の概要の説明です。
	/// </summary>
	public struct DisplaySetType
	{
		[XmlAttribute] public string						name;
		[XmlElement("Page")] public PageType[]				Pages;
	}

	/// <summary>
	/// GraphicType の概要の説明です。
	/// </summary>
	public struct GraphicType
	{
		[XmlAttribute] public string						path;
		[XmlAttribute] public string						name;
		[XmlAttribute] public int							x;
		[XmlAttribute] public int							y;
		[XmlAttribute] public int							width;
		[XmlAttribute] public int							height;
	}

	/// <summary>
	/// HDMVExport の概要の説明です。
	/// </summary>
	public struct HDMVExport
	{
						  public InteractiveGraphicType		InteractiveGraphic;
	}

	/// <summary>
	/// InteractiveGraphicType の概要の説明です。
	/// </summary>
	public struct InteractiveGraphicType
	{
		[XmlAttribute] public string						name;
		[XmlAttribute] public int							width;
		[XmlAttribute] public int							height;

					   public DisplaySetType				DisplaySet;
	}

	/// <summary>
	/// PageType の概要の説明です。
	/// </summary>
	public struct PageType
	{
		[XmlAttribute] public string						name;
		[XmlAttribute] public int							x;
		[XmlAttribute] public int							y;
		[XmlAttribute] public int							width;
		[XmlAttribute] public int							height;

					   public PalettePathType				PalettePath;

		/// <summary>
		/// Each group is written as a flat, repeated &lt;ButtonOverlapGroup&gt; child of
		/// &lt;Page&gt;, after the &lt;PalettePath&gt; element.
		/// </summary>
		[XmlElement("ButtonOverlapGroup")]
					   public ButtonOverlapGroupType[]		ButtonOverlapGroup;
	}

	/// <summary>
	/// PalettePathType の概要の説明です。
	/// </summary>
	public struct PalettePathType
	{
		[XmlAttribute] public string						path;
		[XmlAttribute] public string						name;
	}

	/// <summary>
	/// State の概要の説明です。
	/// </summary>
	public struct State
	{
		[XmlElement("Graphic")] public GraphicType[]		Graphics;
	}
}
