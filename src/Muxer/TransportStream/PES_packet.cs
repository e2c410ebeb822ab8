using System;
using System.Collections.Generic;

namespace Muxer.TransportStream
{
    /// <summary>
    /// A PES packet header by ISO/IEC 13818-1, with PTS, optional DTS and, for stream_id 0xFD, the
    /// stream_id_extension; the payload follows it and is counted in PES_packet_length.
    /// </summary>
    public class PES_packet
    {
        private byte stream_id;
        private UInt32 PTS;
        private UInt32 DTS;
        private bool hasDTS;
        private int payloadLength;
        private byte stream_id_extension;

        public PES_packet(byte stream_id, UInt32 PTS, UInt32 DTS, bool hasDTS, int payloadLength, byte stream_id_extension)
        {
            this.stream_id = stream_id;
            this.PTS = PTS;
            this.DTS = DTS;
            this.hasDTS = hasDTS;
            this.payloadLength = payloadLength;
            this.stream_id_extension = stream_id_extension;
        }

        public byte[] ToArray()
        {
            bool hasExtension = stream_id == 0xFD;
            List<byte> header = new List<byte>();
            // '10', not scrambled, no priority, alignment or copyright, original.
            header.Add(0x81);
            // PTS_DTS_flags '10' or '11'; PES_extension_flag last.
            header.Add((byte)((hasDTS ? 0xC0 : 0x80) | (hasExtension ? 0x01 : 0x00)));
            header.Add((byte)((hasDTS ? 10 : 5) + (hasExtension ? 3 : 0)));
            AddTimeStamp(header, hasDTS ? 0x3u : 0x2u, PTS);
            if (hasDTS)
                AddTimeStamp(header, 0x1, DTS);
            if (hasExtension)
            {
                // Only PES_extension_flag_2; marker bit and PES_extension_field_length 1; the
                // stream_id_extension with its flag 0.
                header.Add(0x01);
                header.Add(0x81);
                header.Add((byte)(stream_id_extension & 0x7F));
            }
            // PES_packet_length counts the bytes after it; 0 (unbounded) past 65535.
            int length = header.Count + payloadLength;
            if (length > 0xFFFF)
                length = 0;
            header.InsertRange(0, new byte[] { 0x00, 0x00, 0x01, stream_id, (byte)(length >> 8), (byte)length });
            return header.ToArray();
        }

        /// <summary>
        /// A 33-bit time stamp in 5 bytes: the 4-bit prefix, then bits 32..30, 29..15 and 14..0,
        /// each followed by a marker bit.
        /// </summary>
        private static void AddTimeStamp(List<byte> header, UInt32 prefix, UInt32 time)
        {
            header.Add((byte)((prefix << 4) | ((time >> 29) & 0x0E) | 0x01));
            header.Add((byte)(time >> 22));
            header.Add((byte)(((time >> 14) & 0xFE) | 0x01));
            header.Add((byte)(time >> 7));
            header.Add((byte)(((time << 1) & 0xFE) | 0x01));
        }
    }
}
