/*
 * Keeps an audio stream's presentation type and sampling frequency, read from its MES settings,
 * and copies them into a clip-info entry and a playlist stream attribute record together with the
 * base's StreamCodingType. ReadAudioSettings has to run first: until then both fields are 0, and
 * both records would carry that. The overloads that take a language build the same record and only
 * add the audio language code to it.
 */
using Muxer.ClipInfo;
using Muxer.Playlist;

namespace Muxer.TransportStream
{
    /// <summary>
    /// An audio stream's coding type, presentation type and sampling frequency; used as it is for
    /// DTS and E-AC-3.
    /// </summary>
    public class AudioStreamInfo : MediaStreamInfo
    {
        protected byte audio_presentation_type;
        protected byte sampling_frequency;

        public AudioStreamInfo(MesReader mes, bool isPrimary) : base(mes, isPrimary)
        {
        }

        /// <summary>
        /// Reads the audio settings; the media streams call it once from their constructors.
        /// </summary>
        public void ReadAudioSettings()
        {
            // With the settings "audio_presentation_type=6" and "sampling_frequency=0x1", as in
            // the tests, these become 6 and 1.
            audio_presentation_type = mes.GetSetting("audio_presentation_type");
            sampling_frequency = mes.GetSetting("sampling_frequency");
        }

        public override streams_in_ps GetClipInfo_streams_in_ps(ushort PID)
        {
            // The nested initializer has no new, so it sets members on the stream_coding_info that
            // the new streams_in_ps already holds instead of replacing that object.
            return new streams_in_ps
            {
                stream_PID = PID,
                stream_coding_info =
                {
                    stream_coding_type = StreamCodingType,
                    audio_presentation_type = audio_presentation_type,
                    sampling_frequency = sampling_frequency
                }
            };
        }

        public streams_in_ps GetClipInfo_streams_in_ps(ushort PID, string language)
        {
            streams_in_ps clipInfo_streams_in_ps = GetClipInfo_streams_in_ps(PID);
            // Only the audio language field is added; the PID and coding info come from the
            // overload above.
            clipInfo_streams_in_ps.stream_coding_info.audio_language_code = language;
            return clipInfo_streams_in_ps;
        }

        public override MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes GetPlayListStreamAttributes()
        {
            return new MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes
            {
                stream_coding_type = StreamCodingType,
                audio_presentation_type = audio_presentation_type,
                sampling_frequency = sampling_frequency
            };
        }

        public MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes GetPlayListStreamAttributes(string language)
        {
            MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes playListStreamAttributes = GetPlayListStreamAttributes();
            playListStreamAttributes.audio_language_code = language;
            return playListStreamAttributes;
        }
    }
}
