/*
 * Pairs a label name with the command ID it refers to.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.CmdListBlock
{
    public struct LabelType {
        public string Name;
        public int CommandID;
    }
}
