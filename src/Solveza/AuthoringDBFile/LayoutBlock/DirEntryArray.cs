using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.LayoutBlock
{
    /// <summary>
    /// The child IDs of one directory, each written as a Dir_ID element.
    /// </summary>
    public class DirEntryArray
    {
        [System.Xml.Serialization.XmlElementAttribute("Dir_ID")]
        public int[] DirID;
    }
}
