namespace Solveza.AuthoringDBFile.ClipInfoBlock
{
    /// <summary>
    /// Nothing reads the stream times, so the type carries no fields.
    /// </summary>
    public struct StreamTimeInfoType {
    }
}
