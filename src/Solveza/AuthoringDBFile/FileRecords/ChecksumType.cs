namespace Solveza.AuthoringDBFile.FileRecords
{
    /// <summary>
    /// Nothing reads the checksum, so the type carries no fields.
    /// </summary>
    public struct ChecksumType {
    }
}
