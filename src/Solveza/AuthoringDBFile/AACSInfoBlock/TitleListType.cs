using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AACSInfoBlock
{
    public class TitleListType
    {
        /// <summary>
        /// Each title is written as its own repeated TitleInfo element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TitleInfo")]
        public TitleInfoType[] TitleInfo;
    }
}
