/*
 * Containers for XmlSerializer, each holding one array. The XmlElement attribute writes the items
 * directly inside the container's element, one element per item under the given name, with no
 * extra wrapper element. A null array writes no items, and reading a container with no items
 * leaves the array null, as the round-trip test shows for IGPage_Block.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PGIGTextSTBlock
{
	/// <summary>
	/// The blocks that PGIGTextST_BlockType holds: each writes its items as repeated elements named
	/// after the item, as DialogRegion_BlockType does.
	/// </summary>
	public class IGEpoch_BlockType
	{
		[XmlElement("IGEpoch")]
		public IGEpochType[] IGEpoch;
	}

	public class PGEpoch_BlockType
	{
		[XmlElement("PGEpoch")]
		public PGEpochType[] PGEpoch;
	}

	public class IGDisplaySet_BlockType
	{
		[XmlElement("IGDisplaySet")]
		public IGDisplaySetType[] IGDisplaySet;
	}

	public class PGDisplaySet_BlockType
	{
		[XmlElement("PGDisplaySet")]
		public PGDisplaySetType[] PGDisplaySet;
	}

	public class IGPage_BlockType
	{
		[XmlElement("IGPage")]
		public IGPageType[] IGPage;
	}

	public class PGPage_BlockType
	{
		[XmlElement("PGPage")]
		public PGPageType[] PGPage;
	}

	public class EffectSequence_BlockType
	{
		/// <summary>
		/// The element is named EffectSequence while the item type is EffectSeqType; only the
		/// element name appears in the XML.
		/// </summary>
		[XmlElement("EffectSequence")]
		public EffectSeqType[] EffectSequence;
	}

	public class Window_BlockType
	{
		[XmlElement("Window")]
		public WindowType[] Window;
	}

	public class Effect_BlockType
	{
		[XmlElement("Effect")]
		public EffectType[] Effect;
	}

	public class Composition_BlockType
	{
		[XmlElement("Composition")]
		public CompositionType[] Composition;
	}

	public class IGPGPalette_BlockType
	{
		[XmlElement("IGPGPalette")]
		public IGPGPaletteType[] IGPGPalette;
	}

	public class BOG_BlockType
	{
		[XmlElement("BOG")]
		public BOGType[] BOG;
	}

	public class Button_BlockType
	{
		[XmlElement("Button")]
		public ButtonType[] Button;
	}

	public class DialogStyle_BlockType
	{
		[XmlElement("DialogStyle")]
		public DialogStyleType[] DialogStyle;
	}

	public class RegionStyle_BlockType
	{
		[XmlElement("RegionStyle")]
		public RegionStyleType[] RegionStyle;
	}

	public class DialogPresentation_BlockType
	{
		[XmlElement("DialogPresentation")]
		public DialogPresentationType[] DialogPresentation;
	}
}
