/*
 * Play item stream records for the STN table, angle lists and multi-angle settings, serialized by
 * XmlSerializer.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PlayItemBlock
{
    public struct AngleClipReference {
        public int ref_to_STC_id;
        public int clip_info_id_ref;
    }

    public struct Loop_Stream_SecAudio
    {
        /// <summary>
        /// Same record type as the secondary video loop, but written as PlayItemStreamInf_SecAudio
        /// elements, so the container decides the XML name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PlayItemStreamInf_SecAudio")]
        public PlayItemStreamInfType[] PlayItemStreamInf;
    }

    public struct Loop_Stream_SecVideo
    {
        [System.Xml.Serialization.XmlElementAttribute("PlayItemStreamInf_SecVideo")]
        public PlayItemStreamInfType[] PlayItemStreamInf;
    }

    public struct Loop_angleType
    {
        /// <summary>
        /// Each angle is a repeated angle element naming an STC ID and a clip info ID.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("angle")]
        public AngleClipReference[] angles;
    }

    public struct PlayItemStreamInfType {
        public int ParentObjectID;
        public int StreamParentClipID;
        public int StreamObjectType;
        public int StreamObjectID;
        public StreamEntryType1 StreamEntry;
        public CombInfoSecAudioPriAudioType CombInfoSecAudioPriAudio;
        /// <summary>
        /// All three combination fields share CombInfoSecAudioPriAudioType, though only the first
        /// is named for that pairing.
        /// </summary>
        public CombInfoSecAudioPriAudioType CombInfoSecVideoSecAudioForPiP;
        public CombInfoSecAudioPriAudioType CombInfoSecVideoPGTextSTForPiP;
        /// <summary>
        /// originalID and wasMoved are runtime-only: the serializer skips them, so loading gives 0
        /// and false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int originalID;
        [System.Xml.Serialization.XmlIgnore()]
        public bool wasMoved;
    }

    public struct STN_table_BlockType {
        public Loop_StreamType Loop_VideoStream;
        public Loop_StreamType Loop_PrimaryAudioStream;
        public Loop_StreamType Loop_PG_textSTStream;
        public Loop_StreamType Loop_IGStream;
        public Loop_Stream_SecAudio Loop_SecondaryAudioStream;
        public Loop_Stream_SecVideo Loop_SecondaryVideoStream;
    }

    public struct StreamEntryType1 {
        /// <summary>
        /// All three entry variants are stored side by side; StreamEntryType is a separate int
        /// alongside them.
        /// </summary>
        public int StreamEntryType;
        public Type1Type Type1;
        public Type2Type Type2;
        public Type3Type Type3;
    }

    public struct multi_angle_BlockType {
        public multi_clip_entriesType multi_clip_entries;
    }

    public struct multi_clip_entriesType {
        public bool is_seamless_angle_change;
        public Loop_angleType Loop_angle;
    }
}
