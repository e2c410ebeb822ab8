/*
 * Supplies stream descriptions for three audio stream kinds and one further stream kind. The audio
 * classes add nothing to their base except an empty descriptor list. The last class turns its
 * coding type, plus an optional language code, into clip-info stream entries and playlist stream
 * attributes.
 */
using Muxer.ClipInfo;
using Muxer.Playlist;
namespace Muxer.TransportStream
{
	public class DtsHDExceptXLLStreamInfo : AudioStreamInfo
	{
		public DtsHDExceptXLLStreamInfo(MesReader mes, bool isPrimary) : base(mes, isPrimary)
		{
		}

		protected override HDMV_descriptor[] GetHDMVDescriptors()
		{
			return new HDMV_descriptor[0];
		}
	}
	public class DtsHDXLLStreamInfo : AudioStreamInfo
	{
		public DtsHDXLLStreamInfo(MesReader mes, bool isPrimary) : base(mes, isPrimary)
		{
		}

		protected override HDMV_descriptor[] GetHDMVDescriptors()
		{
			return new HDMV_descriptor[0];
		}
	}
	public class DtsHDLBRStreamInfo : AudioStreamInfo
	{
		public DtsHDLBRStreamInfo(MesReader mes, bool isPrimary) : base(mes, isPrimary)
		{
		}

		protected override HDMV_descriptor[] GetHDMVDescriptors()
		{
			return new HDMV_descriptor[0];
		}
	}
	public class IesStreamInfo : MediaStreamInfo
	{
		/// <summary>
		/// The base always gets true for the flag that the audio classes take from their callers.
		/// </summary>
		public IesStreamInfo(MesReader mes) : base(mes, true)
		{
		}

		public override streams_in_ps GetClipInfo_streams_in_ps(ushort PID)
		{
			// The nested initializer sets stream_coding_type on the stream_coding_info object that
			// streams_in_ps already holds; it does not create a new one.
			return new streams_in_ps
			{
				stream_PID = PID,
				stream_coding_info = 
				{
					stream_coding_type = StreamCodingType
				}
			};
		}

		public streams_in_ps GetClipInfo_streams_in_ps(ushort PID, string language_code)
		{
			streams_in_ps clipInfo_streams_in_ps = GetClipInfo_streams_in_ps(PID);
			// The language code goes into the PG_language_code slot, and the same entry is then
			// returned.
			clipInfo_streams_in_ps.stream_coding_info.PG_language_code = language_code;
			return clipInfo_streams_in_ps;
		}

		public override MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes GetPlayListStreamAttributes()
		{
			return new MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes
			{
				stream_coding_type = StreamCodingType
			};
		}

		public MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes GetPlayListStreamAttributes(string language_code)
		{
			MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes playListStreamAttributes = GetPlayListStreamAttributes();
			playListStreamAttributes.PG_language_code = language_code;
			return playListStreamAttributes;
		}

		protected override HDMV_descriptor[] GetHDMVDescriptors()
		{
			return new HDMV_descriptor[0];
		}
	}
}
