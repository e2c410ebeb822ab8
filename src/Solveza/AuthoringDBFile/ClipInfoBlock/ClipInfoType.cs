/*
 * Clip stream records tie a stream to an asset ID, while the two reference records locate a play
 * item or sub play item by ID triples.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.ClipInfoBlock
{
    public struct ClipStreamInfoType {
        public int ParentObjectID;
        public int ClipStreamType;
        public int StreamAssetID;
        public int StreamObjectType;
        public StreamTimeInfoType StreamTimeInfo;
    }

    public struct RefPlayItemInfoType {
        public int PlayListID;
        public int PlayItemID;
        public int AngleID;
    }

    public struct RefSubPlayItemInfoType {
        public int PlayListID;
        public int SubPathID;
        public int SubPlayItemID;
    }
}
