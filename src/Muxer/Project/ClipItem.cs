namespace Muxer.Project
{
    /// <summary>
    /// One elementary-stream file of a clip.
    /// </summary>
    public class ClipItem
    {
        public string path;
    }
}
