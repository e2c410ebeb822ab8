using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PlayItemBlock
{
    public struct Loop_StreamType
    {
        /// <summary>
        /// Primary streams are written as PlayItemStreamInf elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PlayItemStreamInf")]
        public PlayItemStreamInfType[] PlayItemStreamInf;
    }
}
