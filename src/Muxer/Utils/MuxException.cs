namespace Muxer.Utils
{
    using System;

    /// <summary>
    /// Base of the muxer's input errors (MuiException, XuiException, MomException, VesException).
    /// </summary>
    internal class MuxException : Exception
    {
        public MuxException(string message) : base(message)
        {
        }
    }
}
