/*
 * Four wrappers, each turning an array of scenario records into repeated BOG, BO, DISPSET or EPOCH
 * elements with no inner wrapper.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.ScenarioInfo
{
    public struct BOGINFO_type
    {
        /// <summary>
        /// The element name is fixed by the attribute, so renaming the field leaves the XML
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BOG")]
        public ScenarioBOG[] BOG;
    }

    public struct BOINFO_type
    {
        [System.Xml.Serialization.XmlElementAttribute("BO")]
        public ScenarioBO[] BO;
    }

    public struct DISPSETINFO_type
    {
        [System.Xml.Serialization.XmlElementAttribute("DISPSET")]
        public ScenarioDISPSET[] DISPSET;
    }

    public struct EPOCHINFO_type
    {
        [System.Xml.Serialization.XmlElementAttribute("EPOCH")]
        public ScenarioEPOCH[] EPOCH;
    }
}
