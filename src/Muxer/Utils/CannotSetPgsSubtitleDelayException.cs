/*
 * Message-only subtype of AccessDeniedException, so any handler for that base type also catches
 * it.
 */
namespace Muxer.Utils
{
    internal class CannotSetPgsSubtitleDelayException : AccessDeniedException
    {
        public CannotSetPgsSubtitleDelayException(string message) : base(message)
        {
        }
    }
}
