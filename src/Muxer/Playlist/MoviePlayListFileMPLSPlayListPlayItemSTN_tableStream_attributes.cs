namespace Muxer.Playlist
{
    /// <summary>
    /// A stream's attributes in a play item's STN table, the same values as the clip information's
    /// coding info.
    /// </summary>
    public class MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes
    {
        public byte stream_coding_type;
        public string PG_language_code;
        public byte audio_presentation_type;
        public byte sampling_frequency;
        public string audio_language_code;
    }
}
