namespace Muxer.TransportStream
{
    /// <summary>
    /// A descriptor of a stream's entry in the program map; empty, since no stream here has one.
    /// </summary>
    public class HDMV_descriptor
    {
    }
}
