/*
 * Value-type records for assets and their descriptors, read and written by XmlSerializer. Fields
 * marked as attributes land on the record's own element; all others become child elements named
 * after the field, and arrays given an element name become repeated elements with no wrapper.
 * FontAsset and SoundAsset share the same file bookkeeping fields, and sound adds format and
 * data-range values.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
    public struct AVCTimingAndHRDDescriptorType {
        public bool HRDManagementValidFlag;
        public bool PictureAndTimingInfoPreset;
        /// <summary>
        /// C# names cannot start with a digit, hence the leading underscore; with no element name
        /// given, the XML element is also named _90kHzFlag, and likewise _N and _K.
        /// </summary>
        public bool _90kHzFlag;
        public int _N;
        public int _K;
        public int NumUnitsInTick;
        public bool FixedFrameRateFlag;
        public bool TemporalPOCFlag;
        public bool PictureToDisplayConversionFlag;
    }

    public struct AVCVideoDescriptorType {
        public int ProfileIDC;
        public int LevelIDC;
        public bool ConstraintSet0Flag;
        public bool ConstraintSet1Flag;
        public bool ConstraintSet2Flag;
        public int AVCCompatibleFlags;
        public bool AVCStillPresent;
        public bool AVD24HourPictureFlag;
    }

    public struct BackColorType {
        /// <summary>
        /// All five components are attributes, so one entry serializes as a single empty element
        /// carrying EntryID, Y, Cr, Cb and T.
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

    public struct ClosedCaptionType {
        public string Language;
        public bool CCType;
        public bool line21Number;
        public int CaptionServiceNumber;
        public bool EasyReader;
        public bool WideAspectRatio;
    }

    /// <summary>
    /// A timecode split into hours, minutes, seconds and frames; nothing here limits their ranges.
    /// </summary>
    public struct DataTimeType {
        public int Hours;
        public int Minutes;
        public int Seconds;
        public int Frames;
    }

    public struct DialogPresentationIDList {
        /// <summary>
        /// Each ID becomes its own DialogPresentationIDRef element; a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DialogPresentationIDRef")]
        public int[] DialogPresentationIDRef;
    }

    public struct EpochIDListType {
        [System.Xml.Serialization.XmlElementAttribute("EpochIDRef")]
        public int[] EpochIDRef;
    }

    public struct EsFilePathListType {
        public string EsFilePath;
    }

    public struct FontAsset {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EncodeType;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public string FilePath;
        public string Name;
        public int ParentFolderID;
        public bool IsVirtual;
        /// <summary>
        /// FileSize is a long, so sizes beyond the int range fit; FileTime is kept as a string, not
        /// a DateTime.
        /// </summary>
        public long FileSize;
        public string FileTime;
        public string FontName;
        public int FontFileNameID;
    }

    public struct SoundAsset {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SoundID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EncodeType;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public string FilePath;
        public string Name;
        public int ParentFolderID;
        public bool IsVirtual;
        public long FileSize;
        public string FileTime;
        public int Channel;
        public int SamplingRate;
        public int BitsPerSample;
        public int DataOffset;
        public int DataSize;
    }

    public struct SubMLPFilePathsType {
        [System.Xml.Serialization.XmlElementAttribute("SubMLPFilePath")]
        public string[] SubMLPFilePath;
    }
}
