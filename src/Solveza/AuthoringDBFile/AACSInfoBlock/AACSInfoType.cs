/*
 * Value-type records that XmlSerializer maps to and from the AACS section of the authoring
 * database. AACSInfoType is the root: it nests the certificate list and the CPS unit list, and
 * each CPS unit nests title, clip and usage-file records, with the usage file reusing
 * BasicCCIForAACSType. Being structs, they copy on assignment; nested struct fields are copied
 * too, but array fields still point at the same array.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AACSInfoBlock
{
    public struct AACSInfoType {
        public ContentCertificateListType ContentCertificateList;
        public int ContentRevocationListFileSize;
        public int MediaKeyBlockRoFileSize;
        public int MediaKeyBlockRwFileSize;
        public int SequenceKeyBlockFileSize;
        public CPSUnitInfoListType CPSUnitInfoList;
        public string ContentID;
        public bool IsCreateManagedCopyManifestFile;
    }

    public struct BasicCCIForAACSListType {
        public BasicCCIForAACSType BasicCCIForAACS;
    }

    public struct BasicCCIForAACSType {
        public int CCIAndOtherInfoType;
        public int CCIAndOtherInfoVersion;
        public int CCIAndOtherInfoDataLength;
        public int DigitalOnlyToken;
        public int EPN;
        public int CCI;
        public int ImageConstraintToken;
        public int APS;
    }

    public struct CPSUnitInfoListType {
        /// <summary>
        /// Maps the single field to a CPSUnitInfo child element; the field is not an array, so this
        /// list carries one unit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CPSUnitInfo")]
        public CPSUnitInfoType CPSUnitInfo;
    }

    public struct CPSUnitInfoType {
        public TitleListType TitleList;
        public ClipListType ClipList;
        public CPSUnitUsageFileType CPSUnitUsageFile;
        public int CopyPermissionIndicator;
        public int RetentionMoveMode;
        public int RetentionState;
        public bool EncriptedFlag;
        /// <summary>
        /// CpsUnitNo and UpdateFlag are written as attributes of the unit element; every other
        /// field becomes a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CpsUnitNo;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
    }

    public struct CPSUnitUsageFileType {
        public BasicCCIForAACSType BasicCCIForAACS;
    }

    public struct ContentCertificateListType {
        /// <summary>
        /// Each array item is written as its own ContentCertificate element directly inside the
        /// list element, with no extra wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ContentCertificate")]
        public ContentCertificateType[] ContentCertificate;
    }

    public struct ContentCertificateType {
        public int Total_Number_of_HashUnits;
        public int Layer_Number;
        public int Number_of_Digests;
        public int ApplicantID;
        public int ContentSequenceNumber;
        public int MinimumCRLVersion;
        public int Length_Format_Specific_Section;
    }

    public struct TitleInfoType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TitleBDID;
        public int TitleType;
    }
}
