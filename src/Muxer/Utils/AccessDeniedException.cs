/*
 * Exception carrying only a message; the merge, cancellation, system-denied and PGS-delay
 * exceptions derive from it, so one catch handles all four.
 */
namespace Muxer.Utils
{
    using System;

    internal class AccessDeniedException : Exception
    {
        public AccessDeniedException(string message) : base(message)
        {
        }
    }
}
