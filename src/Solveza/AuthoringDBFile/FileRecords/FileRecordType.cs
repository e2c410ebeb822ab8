/*
 * Describes one file: path, byte size as a long, UTC times as strings, and a checksum.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.FileRecords
{
    public struct FileRecordType {
        public string FilePath;
        public long Size;
        public string CreationTimeUtc;
        public string LastWriteTimeUtc;
        public ChecksumType Checksum;
    }
}
