using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
    /// <summary>
    /// Wraps one background colour entry.
    /// </summary>
    public class BackColorInfoType
    {
        public BackColorType BackColor;
    }
}
