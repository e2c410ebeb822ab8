/*
 * Callbacks that each pass one PTS as an unsigned 32-bit value.
 */
namespace Muxer.TransportStream
{
    public delegate void OnPES(uint PTS);

    public delegate void OnLastPES(uint PTS);

}
