/*
 * Two severity scales: one adds a mixed state, the other an information level.
 */
namespace Muxer.Mom
{
    public enum ErrorOrWarning
    {
        error,
        mixed,
        warning
    }

    public enum ErrorWarningInformation
    {
        Error,
        Warrning,
        Information
    }
}
