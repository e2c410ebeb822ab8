/*
 * Feeds one audio stream to the transport-stream muxer one frame at a time. After the constructor
 * loads the audio settings, each NextBuffer call wraps the frame described by nextMomItem in a PES
 * header and reads its bytes from mms, until the last-line item closes the stream. Clip-info and
 * playlist entries come from AudioStreamInfo using GetPID and the clip item's language.
 */
using Muxer.ClipInfo;
using Muxer.Playlist;
using Muxer.Project;
using System;

namespace Muxer.TransportStream
{
	public class DtsHDLBRMediaStream : MediaStream
	{
        #region implemented abstract members of MediaStream
        /// <summary>
        /// Only the low five bits of stream_number count: number 3 gives 0x1103 when primary, else
        /// 0x1A03, and number 35 gives the same.
        /// </summary>
        public override UInt16 GetPID()
        {
			if(is_primary) return (UInt16)(0x1100 | (stream_number&0x1F));
    		else return (UInt16)(0x1A00 | (stream_number&0x1F));
        }
        public override byte GetDefaultPriority()
        {
            return 0;
        }
        #endregion

		public DtsHDLBRMediaStream (UInt32 presentationStartTime, MediaStreamInfo mediaStreamInfo, bool isPrimary, ClipItem clipItem, byte streamNumber) : base (presentationStartTime, mediaStreamInfo, isPrimary, clipItem, streamNumber)
		{
            ((AudioStreamInfo)mediaStreamInfo).ReadAudioSettings();
		}

        #region implemented abstract members of MediaStream
        protected override byte[] NextBuffer(out Int64 PTS, out Int64 frameSize)
        {
            PTS = -1;
            frameSize = nextMomItem.size;
            // The last-line item carries no frame; its timestamp goes to LastPacket, and null ends
            // the stream for the caller.
            if (nextMomItem.IsLastLine)
            {
                LastPacket((UInt32)(nextMomItem.pts + PTS_DTS_offset));
                mms.Close();
                return null;
            }
            PTS = isMain ? nextMomItem.pts + PTS_DTS_offset : -1;
            byte[] PES_packetArr = new PES_packet(0xfd, (UInt32)(nextMomItem.pts + PTS_DTS_offset), 0, false, (int)frameSize, 0x71).ToArray();
            int PES_packetArrLen = PES_packetArr.Length;
            // The buffer holds the PES header followed by exactly one frame; for a 17-byte header
            // and 768-byte frame it is 785 bytes.
            byte[] dataEx = new byte[PES_packetArrLen + frameSize];
            Array.Copy(PES_packetArr, dataEx, PES_packetArrLen);
            // The file position advances by the count Read returns, not by frameSize.
            m_InFilePosition += mms.Read(dataEx, PES_packetArrLen, (int)frameSize);
            return dataEx;
        }
        public override streams_in_ps GetClipInfo_streams_in_ps()
        {
            return ((AudioStreamInfo)mediaStreamInfo).GetClipInfo_streams_in_ps(GetPID(), ((AudioClipItem)clipItem).language);
        }

        public override MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes GetPlayListStreamAttributes()
        {
            return ((AudioStreamInfo)mediaStreamInfo).GetPlayListStreamAttributes(((AudioClipItem)clipItem).language);
        }
        #endregion
	}
}
