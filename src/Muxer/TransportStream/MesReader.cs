using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Muxer.Mom;
using Muxer.Utils;

namespace Muxer.TransportStream
{
    /// <summary>
    /// Reads one stream's MES file: first name=value settings lines, then one "pts size" line a
    /// frame, then a line with only the end time. Numbers are decimal or 0x hex.
    /// </summary>
    public class MesReader
    {
        private readonly string fileName;
        private readonly string[] lines;
        private readonly Dictionary<string, byte> settings = new Dictionary<string, byte>();
        private int lineIndex;

        public MesReader(string fileName)
        {
            this.fileName = fileName;
            lines = File.ReadAllLines(fileName);
            // The settings end at the first line without '='; the frame lines start there.
            for (; lineIndex < lines.Length && lines[lineIndex].Contains("="); lineIndex++)
            {
                string[] pair = lines[lineIndex].Split(new[] { '=' }, 2);
                settings[pair[0].Trim()] = (byte)ParseNumber(pair[1].Trim(), byte.MaxValue, lineIndex + 1);
            }
        }

        /// <summary>
        /// The value of a setting; a setting the file lacks throws MuiException.
        /// </summary>
        public byte GetSetting(string name)
        {
            byte value;
            if (!settings.TryGetValue(name, out value))
                throw new MuiException(fileName + ": setting " + name + " is missing");
            return value;
        }

        /// <summary>
        /// The next frame line; a line that is not one or two numbers, or a file that ends before
        /// the end-time line, throws MomException.
        /// </summary>
        public MomItem ReadItem()
        {
            int lineNumber = lineIndex + 1;
            if (lineIndex >= lines.Length)
                throw new MomException(fileName + " line " + lineNumber + ": the end time line is missing");
            string[] fields = lines[lineIndex++].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < 1 || fields.Length > 2)
                throw new MomException(fileName + " line " + lineNumber + ": unreadable");
            MomItem item = new MomItem();
            item.pts = ParseNumber(fields[0], long.MaxValue, lineNumber);
            item.IsLastLine = fields.Length == 1;
            if (!item.IsLastLine)
                item.size = ParseNumber(fields[1], long.MaxValue, lineNumber);
            return item;
        }

        private long ParseNumber(string text, long max, int lineNumber)
        {
            long value;
            bool hex = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
            if (!long.TryParse(hex ? text.Substring(2) : text, hex ? NumberStyles.AllowHexSpecifier : NumberStyles.None, CultureInfo.InvariantCulture, out value) || value < 0 || value > max)
                throw new MomException(fileName + " line " + lineNumber + ": unreadable number " + text);
            return value;
        }
    }
}
