/*
 * Operand kinds numbered by position: reserved 0, Immediate 1, GPR 2, PSR 3.
 */
using System.Xml.Serialization;

namespace Muxer.BdcCompiler
{
    internal enum OperandType
    {
        reserved,
        Immediate,
        GPR,
        PSR
    }
}
