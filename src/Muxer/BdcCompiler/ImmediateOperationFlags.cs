namespace Muxer.BdcCompiler
{
    /// <summary>
    /// The I-flag bits of the command word: set when the operand is a value rather than a
    /// register.
    /// </summary>
    internal enum ImmediateOperationFlags : uint
    {
        DestinationIsImmediate = 0x00800000,
        SourceIsImmediate = 0x00400000
    }
}
