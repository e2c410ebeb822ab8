using Muxer.ClipInfo;
using Muxer.Playlist;

namespace Muxer.TransportStream
{
    /// <summary>
    /// What one stream's MES file says of it, for the clip information and the playlist.
    /// </summary>
    public abstract class MediaStreamInfo
    {
        /// <summary>
        /// The media stream built on this info takes its frame lines from the same reader.
        /// </summary>
        internal MesReader mes;
        protected bool isPrimary;
        public byte StreamCodingType;

        public MediaStreamInfo(MesReader mes, bool isPrimary)
        {
            this.mes = mes;
            this.isPrimary = isPrimary;
            StreamCodingType = mes.GetSetting("stream_coding_type");
        }

        public abstract streams_in_ps GetClipInfo_streams_in_ps(ushort PID);

        public abstract MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes GetPlayListStreamAttributes();

        protected virtual HDMV_descriptor[] GetHDMVDescriptors()
        {
            return new HDMV_descriptor[0];
        }
    }
}
