namespace Muxer.ClipInfo
{
    /// <summary>
    /// A stream's entry in the clip information's program sequence: its PID and coding info.
    /// </summary>
    public class streams_in_ps
    {
        public ushort stream_PID;
        public streams_in_psStream_coding_info stream_coding_info = new streams_in_psStream_coding_info();
    }

    /// <summary>
    /// The coding type and, by kind of stream, the graphics language or the audio presentation
    /// type, sampling frequency and language.
    /// </summary>
    public class streams_in_psStream_coding_info
    {
        public byte stream_coding_type;
        public string PG_language_code;
        public byte audio_presentation_type;
        public byte sampling_frequency;
        public string audio_language_code;
    }
}
