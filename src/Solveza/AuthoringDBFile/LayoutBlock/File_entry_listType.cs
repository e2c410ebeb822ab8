using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.LayoutBlock
{
    /// <summary>
    /// Files are written as repeated File_entry elements after the UpdateFlag attribute.
    /// </summary>
    public class File_entry_listType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        [System.Xml.Serialization.XmlElementAttribute("File_entry")]
        public File_entry[] Files;
    }
}
