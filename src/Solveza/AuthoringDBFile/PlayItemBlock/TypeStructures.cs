/*
 * Plain data classes for XmlSerializer that hold integer stream and path references; the audio
 * combination type starts with an empty container whose array is written without a wrapper
 * element.
 */
using System;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PlayItemBlock
{
    public class Type1Type
    {
        public int RefToStreamPIDofMainClip;
    }

    public class Type2Type
    {
        public int RefToSubPathID;
        public int RefToSubClipEntryID;
        public int RefToStreamPIDofSubClip;
    }

    public class Type3Type
    {
        public int RefToSubPathID;
        public int RefToStreamPIDofMainClip;
    }

    public class CombInfoSecAudioPriAudioType
    {
        public Loop_StreamIDRefArray Loop_StreamIDRef = new Loop_StreamIDRefArray();
    }

    public class Loop_StreamIDRefArray
    {
        /// <summary>
        /// XmlElement flattens the array, so each value becomes its own StreamIDRef element
        /// directly under this object.
        /// </summary>
        [XmlElement("StreamIDRef")]
        public UInt16[] StreamIDRef;
    }
}
