/*
 * Value-type records for PG, IG and text subtitle authoring data, read and written by
 * XmlSerializer. Text subtitle styling forms a chain of ID references: a dialog style lists region
 * style IDs, each region style carries region, text box and font settings plus user control style
 * IDs, and a dialog presentation lists dialog region IDs, each naming a region style and a region
 * subtitle. Fields marked XmlIgnore are never read from or written to XML, so after loading they
 * hold default values until other code sets them.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PGIGTextSTBlock
{
    public struct AWindowType {
        public int WindowID;
        public int HorizontalPos;
        public int VarticalPos;
        public int Width;
        public int Height;
    }

    /// <summary>
    /// Pairs a 64-bit PTS with one back color entry.
    /// </summary>
    public struct BackColorInfoType1 {
        public ulong SetPTS;
        public BackColorType1 BackColor;
    }

    public struct BackColorType1 {
        /// <summary>
        /// Same five attributes as the asset block back color, so one entry is a single element
        /// with EntryID, Y, Cr, Cb and T.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EntryID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Y;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Cr;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Cb;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int T;
    }

    public struct ButtonPositionType {
        public int HorizontalPos;
        public int VerticalPos;
    }

    public struct CompositionInfoType {
        public int HorizontalPosition;
        public int VerticalPosition;
    }

    public struct CompositionObjectIDListType {
        [System.Xml.Serialization.XmlElementAttribute("CompositionObjectIDRef")]
        public int[] CompositionObjectIDRef;
    }

    public struct CroppingType {
        public int HorizontalPos;
        public int VerticalPos;
        public int Width;
        public int Height;
    }

    public struct DialogPresentationType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        /// <summary>
        /// Start and end PTS are unsigned 64-bit values; nothing here requires EndPTS to follow
        /// StartPTS.
        /// </summary>
        public ulong StartPTS;
        public ulong EndPTS;
        public int PaletteUpdateFlag;
        public DialogRegionIDListType DialogRegionIDList;
        public BackColorInfoType1 BackColorInfo;
        /// <summary>
        /// Runtime-only values: ignored by the serializer, so they are 0 after loading and lost on
        /// saving.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int videoClipID;
        [System.Xml.Serialization.XmlIgnore()]
        public int videoFrameRate;
    }

    public struct DialogRegionIDListType
    {
        [System.Xml.Serialization.XmlElementAttribute("DialogRegionIDRef")]
        public int[] DialogRegionIDRef;
    }

    public struct DialogRegionType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public bool ContinuousPresentFlag;
        /// <summary>
        /// Refers to a region style and a region subtitle by ID rather than holding them.
        /// </summary>
        public int RegionStyleIDRef;
        public int RegionSubtitleIDRef;
        public bool ForcedOnFlag;
    }

    public struct DialogStyleType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public int PlayerStyleFlag;
        /// <summary>
        /// Lists region style IDs; the styles themselves are separate RegionStyleType records.
        /// </summary>
        public RegionStyleIDListType RegionStyleIDList;
        public int PaletteIDRef;
    }

    public struct DisplaySetIDListType
    {
        [System.Xml.Serialization.XmlElementAttribute("DisplaySetIDRef")]
        public int[] DisplaySetIDRef;
    }

    public struct EffectType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public uint Duration;
        public int PaletteIDRef;
        public CompositionObjectIDListType CompositionObjectIDList;
        /// <summary>
        /// BackColorInfo uses the asset block type, fully qualified, rather than BackColorInfoType1
        /// from this file.
        /// </summary>
        public Solveza.AuthoringDBFile.AssetBlock.BackColorInfoType BackColorInfo;
        /// <summary>
        /// PageID is runtime-only and never serialized, so it is 0 after loading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int PageID;
    }

    public struct FontInfoType1 {
        /// <summary>
        /// Font, palette entry and outline palette entry are referenced by ID; style, size and
        /// thickness are plain ints.
        /// </summary>
        public int FontIDRef;
        public int FontStyle;
        public int FontSize;
        public int PaletteEntryIDRef;
        public int OutLinePaletteEntryIDRef;
        public int OutLineThickness;
    }

    public struct FontStyleType {
        /// <summary>
        /// A SizeIncDec value paired with a SizeDelta; LineStyleType and TextBoxStyleType use the
        /// same pairing.
        /// </summary>
        public int SizeIncDec;
        public int SizeDelta;
    }

    public struct LineStyleType {
        public int SpaceIncDec;
        public int SpaceDelta;
    }

    public struct NeighborInfoType {
        /// <summary>
        /// Names the button reached in each of four directions by its ID.
        /// </summary>
        public int UpperButtonIDRef;
        public int LowerButtonIDRef;
        public int LeftButtonIDRef;
        public int RightButtonIDRef;
    }

    public struct RegionInfoType {
        public int HorizontalPosition;
        public int VerticalPosition;
        public int Width;
        public int Height;
        public int BackgroundPaletteEntryIDRef;
    }

    public struct RegionStyleIDListType
    {
        [System.Xml.Serialization.XmlElementAttribute("RegionStyleIDRef")]
        public int[] RegionStyleIDRef;
    }

    public struct RegionStyleType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        /// <summary>
        /// RegionStyleID is a separate field from the ID attribute, so the two can differ.
        /// </summary>
        public int RegionStyleID;
        public RegionInfoType RegionInfo;
        public TextBoxType TextBox;
        public int LineSpace;
        public FontInfoType1 FontInfo;
        public UserControlStyleIDListType UserControlStyleIDList;
        /// <summary>
        /// FontFileName is runtime-only: not serialized, so it is null after loading until code
        /// fills it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string FontFileName;
    }

    public struct RegionStyleType1 {
        /// <summary>
        /// Direction and delta pairs for horizontal and vertical position, matching the first four
        /// fields of TextBoxStyleType.
        /// </summary>
        public int HorizontalPositionDirection;
        public int HorizontalPositionDelta;
        public int VerticalPositionDirection;
        public int VerticalPositionDelta;
    }

    public struct RegionSubtitleType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public string TextData;
    }

    public struct RegionSubtitle_BlockType
    {
        /// <summary>
        /// Each subtitle is written as a repeated RegionSubtitle element inside the block element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RegionSubtitle")]
        public RegionSubtitleType[] RegionSubtitle;
    }

    public struct StreamModelInfoType {
        /// <summary>
        /// Both time-outs are unsigned 32-bit PTS values.
        /// </summary>
        public uint CompositionTimeOutPts;
        public uint SelectionTimeOutPts;
    }

    public struct TextBoxStyleType {
        public int HorizontalPositionDirection;
        public int HorizontalPositionDelta;
        public int VerticalPositionDirection;
        public int VerticalPositionDelta;
        public int WidthIncDec;
        public int WidthDelta;
        public int HeightIncDec;
        public int HeightDelta;
    }

    public struct TextBoxType
    {
        public int HorizontalPosition;
        public int VerticalPosition;
        public int Width;
        public int Height;
        public int TextFlow;
        public int HorizontalAlignment;
        public int VerticalAlignment;
    }

    public struct TextSTPaletteType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        /// <summary>
        /// ID and DataType are attributes; the palette contents are held as one string in
        /// PalettesValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DataType;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public string PalettesValue;
    }

    public struct TextSTPalette_BlockType
    {
        /// <summary>
        /// Each palette is a repeated TextSTPalette element within the block.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TextSTPalette")]
        public TextSTPaletteType[] TextSTPalette;
    }

    public struct UserControlStyleIDListType
    {
        [System.Xml.Serialization.XmlElementAttribute("UserControlStyleIDRef")]
        public int[] UserControlStyleIDRef;
    }

    public struct UserControlStyleType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public int UserStyleID;
        /// <summary>
        /// Four per-aspect adjustments follow: region position, font size, text box geometry and
        /// line spacing.
        /// </summary>
        public RegionStyleType1 RegionStyle;
        public FontStyleType FontStyle;
        public TextBoxStyleType TextBoxStyle;
        public LineStyleType LineStyle;
    }

    public struct UserControlStyle_BlockType
    {
        /// <summary>
        /// Each style is a repeated UserControlStyle element within the block.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UserControlStyle")]
        public UserControlStyleType[] UserControlStyle;
    }

    public struct WindowIDList
    {
        [System.Xml.Serialization.XmlElementAttribute("WindowIDRef")]
        public int[] WindowIDRef;
    }

    public struct WindowType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public AWindowType AWindow;
        /// <summary>
        /// PageID, EffectSequenceID and this WindowID are runtime-only; the serialized window ID
        /// lives in AWindow, so changing one does not change the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int PageID;
        [System.Xml.Serialization.XmlIgnore()]
        public int EffectSequenceID;
        [System.Xml.Serialization.XmlIgnore()]
        public int WindowID;
    }
}
