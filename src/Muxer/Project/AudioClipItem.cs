namespace Muxer.Project
{
    /// <summary>
    /// An audio elementary-stream file with its language code, which goes to the clip information
    /// and the playlist as audio_language_code.
    /// </summary>
    public class AudioClipItem : ClipItem
    {
        public string language;
    }
}
