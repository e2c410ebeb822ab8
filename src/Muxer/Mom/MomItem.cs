namespace Muxer.Mom
{
    /// <summary>
    /// One frame line of a MES file: the frame's time in 90 kHz ticks from the stream's start and its
    /// length in bytes. The last line holds only the stream's end time, so its size stays 0.
    /// </summary>
    public class MomItem
    {
        public long pts;
        public long size;
        public bool IsLastLine;
    }
}
