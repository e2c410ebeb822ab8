/*
 * Message-only AccessDeniedException subtype that catch blocks for the base type also intercept.
 */
namespace Muxer.Utils
{
    internal class ProcessCancelledException : AccessDeniedException
    {
        public ProcessCancelledException(string message) : base(message)
        {
        }
    }
}
