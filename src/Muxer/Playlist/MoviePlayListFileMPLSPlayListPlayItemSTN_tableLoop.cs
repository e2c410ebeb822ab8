namespace Muxer.Playlist
{
    /// <summary>
    /// Base of the STN table's stream entries: the stream's attributes.
    /// </summary>
    public class MoviePlayListFileMPLSPlayListPlayItemSTN_tableLoop
    {
        public MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes stream_attributes;
    }
}
