/*
 * Holds CPCMF settings: UpdateFlag is an XML attribute, while the version, ID and mode values are
 * child elements.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.CPCMFBlock
{
    public struct CPCMFType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public string CptblVer;
        public string UniqueID;
        public int CpMode;
        public int BCAFlag;
        public int RegionCode;
    }
}
