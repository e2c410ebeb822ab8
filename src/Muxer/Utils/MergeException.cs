/*
 * Passes its message straight to AccessDeniedException, and base-type handlers catch it too.
 */
namespace Muxer.Utils
{
    internal class MergeException : AccessDeniedException
    {
        public MergeException(string message) : base(message)
        {
        }
    }
}
