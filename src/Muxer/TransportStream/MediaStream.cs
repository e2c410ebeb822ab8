using System;
using System.IO;
using Muxer.ClipInfo;
using Muxer.Mom;
using Muxer.Playlist;
using Muxer.Project;

namespace Muxer.TransportStream
{
    /// <summary>
    /// One elementary stream of a clip, handed out frame by frame as PES packets; the frame lines
    /// come from the MES reader of its stream info.
    /// </summary>
    public abstract class MediaStream
    {
        protected MediaStreamInfo mediaStreamInfo;
        protected ClipItem clipItem;
        protected bool is_primary;
        protected byte stream_number;
        /// <summary>
        /// Set on the stream whose PTS the muxer follows; the others report PTS -1.
        /// </summary>
        public bool isMain;
        /// <summary>
        /// The presentation start time, added to every PTS of the MES file.
        /// </summary>
        protected UInt32 PTS_DTS_offset;
        protected FileStream mms;
        protected Int64 m_InFilePosition;
        protected MomItem nextMomItem;

        /// <summary>
        /// Raised with the PTS of each PES packet handed out.
        /// </summary>
        public event OnPES OnPES;

        /// <summary>
        /// Raised once at the end with the stream's end time.
        /// </summary>
        public event OnLastPES OnLastPES;

        public MediaStream(UInt32 presentationStartTime, MediaStreamInfo mediaStreamInfo, bool isPrimary, ClipItem clipItem, byte streamNumber)
        {
            PTS_DTS_offset = presentationStartTime;
            this.mediaStreamInfo = mediaStreamInfo;
            is_primary = isPrimary;
            this.clipItem = clipItem;
            stream_number = streamNumber;
            mms = File.OpenRead(clipItem.path);
        }

        public abstract UInt16 GetPID();

        public abstract byte GetDefaultPriority();

        protected abstract byte[] NextBuffer(out Int64 PTS, out Int64 frameSize);

        public abstract streams_in_ps GetClipInfo_streams_in_ps();

        public abstract MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes GetPlayListStreamAttributes();

        /// <summary>
        /// The next frame's PES packet, header and frame; null once the end-time line is reached.
        /// </summary>
        public byte[] GetNextBuffer(out Int64 PTS, out Int64 frameSize)
        {
            nextMomItem = mediaStreamInfo.mes.ReadItem();
            byte[] buffer = NextBuffer(out PTS, out frameSize);
            if (buffer != null && OnPES != null)
                OnPES((UInt32)(nextMomItem.pts + PTS_DTS_offset));
            return buffer;
        }

        protected void LastPacket(UInt32 PTS)
        {
            if (OnLastPES != null)
                OnLastPES(PTS);
        }
    }
}
