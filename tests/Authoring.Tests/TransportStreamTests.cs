/*
 * xUnit tests for the audio media streams. Each test writes a MES file and an 18-byte elementary
 * stream holding bytes 1 to 18 into its own temporary directory, which Dispose deletes. It builds
 * the stream-info and media stream types by reflection, then checks the PES packets GetNextBuffer
 * returns, the PIDs and attribute records, and the errors raised for bad MES input.
 */
using System;
using System.IO;
using System.Linq;
using Muxer.ClipInfo;
using Muxer.Playlist;
using Muxer.Project;
using Muxer.TransportStream;
using Muxer.Utils;
using Xunit;

namespace Authoring.Tests
{
    public class TransportStreamTests : IDisposable
    {
        /// <summary>
        /// The settings lines come first; each later line holds a time and a frame size, and a last
        /// line with only a time gives the end time.
        /// </summary>
        private const string Settings = "stream_coding_type=0x86\naudio_presentation_type=6\nsampling_frequency=0x1\n";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ts-" + Guid.NewGuid().ToString("N"));

        public TransportStreamTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The elementary stream is written only once per test. 90000 is passed as the first
        /// constructor argument, and the expected time stamps are that value plus each MES time.
        /// </summary>
        private MediaStream Open(Type streamType, Type infoType, string mes, bool isPrimary = true, byte streamNumber = 1)
        {
            AudioClipItem clip = new AudioClipItem { path = Path.Combine(dir, "audio.es"), language = "eng" };
            if (!File.Exists(clip.path))
                File.WriteAllBytes(clip.path, Enumerable.Range(0, 18).Select(i => (byte)(i + 1)).ToArray());
            object info = Activator.CreateInstance(infoType, new MesReader(Write("audio.mes", mes)), isPrimary);
            return (MediaStream)Activator.CreateInstance(streamType, 90000u, info, isPrimary, clip, streamNumber);
        }

        /// <summary>
        /// Reads a 33-bit PES time stamp from five bytes as MPEG-2 systems lays it out: parts of 3,
        /// 15 and 15 bits, each followed by a marker bit.
        /// </summary>
        private static long TimeStamp(byte[] b, int i)
        {
            return ((long)(b[i] >> 1 & 7) << 30) | ((long)b[i + 1] << 22) | ((long)(b[i + 2] >> 1) << 15) | ((long)b[i + 3] << 7) | ((long)b[i + 4] >> 1);
        }

        [Theory]
        [InlineData(typeof(DtsMediaStream), typeof(DtsHDExceptXLLStreamInfo))]
        [InlineData(typeof(DtsHDLBRMediaStream), typeof(DtsHDLBRStreamInfo))]
        [InlineData(typeof(Ec3PrimaryMediaStream), typeof(AudioStreamInfo))]
        public void Packetize_GivesOnePesPacketAFrameThenEndsAtTheEndTime(Type streamType, Type infoType)
        {
            string mes = Settings + "0 5\n1920 7\n3840 6\n5760\n";
            MediaStream stream = Open(streamType, infoType, mes);
            stream.isMain = true;
            uint last = 0;
            int pesEvents = 0;
            stream.OnPES += pts => pesEvents++;
            stream.OnLastPES += pts => last = pts;
            long[] times = { 0, 1920, 3840 };
            int[] sizes = { 5, 7, 6 };
            int offset = 0;
            for (int n = 0; n < 3; n++)
            {
                byte[] buffer = stream.GetNextBuffer(out long pts, out long frameSize);
                Assert.Equal(90000 + times[n], pts);
                Assert.Equal(sizes[n], frameSize);
                // Each packet is a 9-byte PES header, then 8 bytes of header data (the 5-byte PTS
                // and 3 more bytes), then the frame, so 17 + frame size bytes in all. The length
                // field counts the 11 bytes after it plus the frame, giving 16 for the 5-byte
                // frame.
                Assert.Equal(17 + sizes[n], buffer.Length);
                Assert.Equal(new byte[] { 0, 0, 1, 0xFD, 0, (byte)(11 + sizes[n]), 0x81, 0x81, 8 }, buffer.Take(9));
                // The top four bits 0010 mark a PTS without a DTS, and the low bit is a marker
                // bit.
                Assert.Equal(0x21, buffer[9] & 0xF1);
                Assert.Equal(90000 + times[n], TimeStamp(buffer, 9));
                Assert.Equal(new byte[] { 0x01, 0x81, 0x71 }, buffer.Skip(14).Take(3));
                // Frames are cut from the elementary stream in order, so the second frame holds
                // bytes 6 to 12.
                Assert.Equal(Enumerable.Range(offset + 1, sizes[n]).Select(i => (byte)i), buffer.Skip(17));
                offset += sizes[n];
            }
            // After the last frame GetNextBuffer returns null and OnLastPES receives the end time
            // 90000 + 5760; OnPES fired once per frame.
            Assert.Null(stream.GetNextBuffer(out _, out _));
            Assert.Equal(90000u + 5760, last);
            Assert.Equal(3, pesEvents);

            stream = Open(streamType, infoType, mes);
            // A stream whose isMain is left unset reports a PTS of -1.
            stream.GetNextBuffer(out long notMainPts, out _);
            Assert.Equal(-1, notMainPts);
        }

        [Fact]
        public void Attributes_PidsCodesAndLanguage()
        {
            // Primary stream number 3 gives PID 0x1103; secondary numbers 33 and 2 give 0x1A01 and
            // 0x1A02.
            Assert.Equal(0x1103, Open(typeof(DtsMediaStream), typeof(AudioStreamInfo), Settings + "0\n", true, 3).GetPID());
            Assert.Equal(0x1A01, Open(typeof(Ec3PrimaryMediaStream), typeof(AudioStreamInfo), Settings + "0\n", false, 33).GetPID());

            MediaStream stream = Open(typeof(DtsHDLBRMediaStream), typeof(DtsHDLBRStreamInfo), Settings + "0\n", false, 2);
            streams_in_ps clipInfo = stream.GetClipInfo_streams_in_ps();
            Assert.Equal(0x1A02, clipInfo.stream_PID);
            MoviePlayListFileMPLSPlayListPlayItemSTN_tableStream_attributes attributes = stream.GetPlayListStreamAttributes();
            streams_in_psStream_coding_info c = clipInfo.stream_coding_info;
            // The language "eng" from the clip item reaches both records, along with 0x86, 6 and 1
            // from the settings.
            Assert.Equal(new object[] { (byte)0x86, (byte)6, (byte)1, "eng" }, new object[] { c.stream_coding_type, c.audio_presentation_type, c.sampling_frequency, c.audio_language_code });
            Assert.Equal(new object[] { (byte)0x86, (byte)6, (byte)1, "eng" }, new object[] { attributes.stream_coding_type, attributes.audio_presentation_type, attributes.sampling_frequency, attributes.audio_language_code });

            // 145 decimal is 0x91; the IES info puts the language in PG_language_code instead of
            // an audio field.
            IesStreamInfo ies = new IesStreamInfo(new MesReader(Write("menu.mes", "stream_coding_type=145\n0\n")));
            clipInfo = ies.GetClipInfo_streams_in_ps(0x1400, "jpn");
            attributes = ies.GetPlayListStreamAttributes("jpn");
            Assert.Equal(0x1400, clipInfo.stream_PID);
            Assert.Equal(0x91, clipInfo.stream_coding_info.stream_coding_type);
            Assert.Equal("jpn", clipInfo.stream_coding_info.PG_language_code);
            Assert.Equal(0x91, attributes.stream_coding_type);
            Assert.Equal("jpn", attributes.PG_language_code);
        }

        [Fact]
        public void MesErrors_NameTheLineOrTheSetting()
        {
            MediaStream stream = Open(typeof(DtsMediaStream), typeof(AudioStreamInfo), Settings + "0 5\n1920 x7\n3840\n");
            stream.GetNextBuffer(out _, out _);
            Assert.Contains("line 5", Assert.Throws<MomException>(() => stream.GetNextBuffer(out _, out _)).Message);

            stream = Open(typeof(DtsMediaStream), typeof(AudioStreamInfo), Settings + "0 5\n");
            stream.GetNextBuffer(out _, out _);
            Assert.Contains("line 5", Assert.Throws<MomException>(() => stream.GetNextBuffer(out _, out _)).Message);

            Assert.Contains("line 1", Assert.Throws<MomException>(() => new MesReader(Write("bad.mes", "stream_coding_type=0x186\n0\n"))).Message);

            AudioStreamInfo info = new AudioStreamInfo(new MesReader(Write("short.mes", "stream_coding_type=0x82\naudio_presentation_type=3\n0\n")), true);
            // The settings lack sampling_frequency, so building the stream fails with a
            // MuiException that names it.
            Exception missing = Assert.Throws<MuiException>(() => new DtsMediaStream(0, info, true, new AudioClipItem { path = Path.Combine(dir, "audio.es") }, 1));
            Assert.Contains("sampling_frequency", missing.Message);
        }
    }
}
