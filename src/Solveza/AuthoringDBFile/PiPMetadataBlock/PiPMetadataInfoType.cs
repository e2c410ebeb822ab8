/*
 * Picture-in-picture metadata as nested loops: a PiPMetadataType holds a list of block headers,
 * and each header holds repeated data entries.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PiPMetadataBlock
{
    public struct LoopPiPMetadataBlockHeaderType {
        [System.Xml.Serialization.XmlElementAttribute("PiPMetadataBlockHeader")]
        public PiPMetadataBlockHeaderType[] PiPMetadataBlockHeader;
    }

    public struct PiPMetadataBlockDataType {
        /// <summary>
        /// The time stamp is unsigned 64-bit; position and scale type are ints.
        /// </summary>
        public ulong PiPMetadataTimeStamp;
        public int PiPHorizontalPosition;
        public int PiPVerticalPosition;
        public int PiPScaleType;
    }

    public struct PiPMetadataBlockHeaderType {
        /// <summary>
        /// Each header refers to a play item and a secondary video stream by ID and carries luma
        /// key settings.
        /// </summary>
        public int RefToPlayItemId;
        public int RefToSecVideoStreamId;
        public int PiPTimeLineType;
        public bool IsLumaKey;
        public bool TrickPlayingFlag;
        public int UpperLimitLumaKey;
        [System.Xml.Serialization.XmlElementAttribute("PiPMetadataBlockData")]
        public PiPMetadataBlockDataType[] PiPMetadataBlockData;
    }

    public struct PiPMetadataType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public int ParentObjectID;
        public LoopPiPMetadataBlockHeaderType LoopPiPMetadataBlockHeader;
    }
}
