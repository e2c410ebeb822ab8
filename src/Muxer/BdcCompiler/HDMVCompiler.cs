using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Muxer.BdcCompiler
{
    /// <summary>
    /// Compiles an HDMV command script, one command a line with optional "name:" labels and
    /// "//" or "/* */" comments, into navigation commands.
    /// </summary>
    public static class HDMVCompiler
    {
        /// <summary>
        /// Runs both passes and returns the commands of the second, one a command line and null
        /// where a line failed. Every error found is added to errors.
        /// </summary>
        public static HDMVCommand[] Compile(string source, List<CompileError> errors)
        {
            Dictionary<string, int> labels;
            var tokens = SourceToTokensParser.Parse(source, errors, out labels);

            return CommandsParser.ParseCommands(tokens, labels, errors);
        }

        /// <summary>
        /// The line (X) and column (Y) of a position in source, both from 0.
        /// </summary>
        public static Point PosToLnCol(string source, int position)
        {
            int line = 0;
            int lineStart = 0;

            for (int i = 0; i < position && i < source.Length; i++)
            {
                if (source[i] == '\n')
                {
                    line++;
                    lineStart = i + 1;
                }
            }

            return new Point(line, position - lineStart);
        }

        internal static class KeyWords
        {
            /// <summary>
            /// A decimal or 0x hex number that fits 32 bits.
            /// </summary>
            public static bool IsNumber(string text)
            {
                uint value;

                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    return UInt32.TryParse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);

                return UInt32.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
            }

            /// <summary>
            /// 1 for "if", 0 for a command keyword (kWord is then its spelling in the command
            /// table), -1 otherwise; any case.
            /// </summary>
            public static int KeyWordType(string text, out string kWord)
            {
                kWord = null;

                if (String.Equals(text, "if", StringComparison.OrdinalIgnoreCase))
                    return 1;

                var type = HDMVCommandsAndCodes.GetHDMVNavigationCommandType(text);

                if (type == null)
                    return -1;

                kWord = HDMVCommandsAndCodes.KeyWord(type);
                return 0;
            }
        }

        public class CompileError
        {
            public const string ceNumberAsLabel = "A number can't be a label: {0}";
            public const string ceRepeatingLabels = "Label {0} is already defined at line {1}, column {2}";
            public const string ceLabelsAfterEnd = "Labels after the last command";
            public const string ceUnknownCommand = "Unknown command: {0}";
            public const string ceIncorrectCountOfArguments = "{0} takes {1} argument(s), {2} given";
            public const string ceWrongArgument = "Argument {0} is neither a register nor a number";
            public const string ceMustBeGPR = "Argument {0} of {1} must be a general purpose register";
            public const string ceSmallValue = "{0} is too small";

            public string message;
            public int position;

            public CompileError(string message, int position)
            {
                this.message = message;
                this.position = position;
            }

            public CompileError(string message, StringToken token)
                : this(message, token.Position)
            {
            }
        }
    }
}
