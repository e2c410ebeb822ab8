/*
 * Subclasses AccessDeniedException with just a message, so base-type catch blocks handle it too.
 */
namespace Muxer.Utils
{
    internal class SystemDeniedException : AccessDeniedException
    {
        public SystemDeniedException(string message) : base(message)
        {
        }
    }
}
