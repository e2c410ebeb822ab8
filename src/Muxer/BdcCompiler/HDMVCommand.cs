using System;
using System.Collections.Generic;
using System.Globalization;

namespace Muxer.BdcCompiler
{
    /// <summary>
    /// A compiled navigation command: the 32-bit command word and its two operands.
    /// </summary>
    public abstract class HDMVCommand
    {
        protected uint m_CommandCode;
        protected uint m_DestinationArgument;
        protected uint m_SourceArgument;

        public uint CommandCode
        {
            get { return m_CommandCode; }
        }

        public uint DestinationArgument
        {
            get { return m_DestinationArgument; }
        }

        public uint SourceArgument
        {
            get { return m_SourceArgument; }
        }

        /// <summary>
        /// The command's keyword in the command table.
        /// </summary>
        public string Command
        {
            get { return HDMVCommandsAndCodes.KeyWord(GetType()); }
        }

        public uint DefaultCode
        {
            get { return HDMVCommandsAndCodes.DefaultCode(GetType()); }
        }

        /// <summary>
        /// Parse for the branch and compare commands. It resets the command word to DefaultCode,
        /// checks the argument count against the operand table and encodes each operand, setting
        /// its immediate flag when it is a number. It stops at the first error and returns false
        /// after adding one CompileError.
        /// </summary>
        public virtual bool Parse(StringToken Command, List<StringToken> Arguments, List<HDMVCompiler.CompileError> errors, Dictionary<string, int> labels)
        {
            m_CommandCode = DefaultCode;
            int reqArg = HDMVCommandsAndCodes.OperandsCount(DefaultCode);

            if (Arguments.Count != reqArg)
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceIncorrectCountOfArguments, Command.Text, reqArg, Arguments.Count), Command));
                return false;
            }

            for (int i = 0; i < reqArg; i++)
            {
                if (!IsCorrectArgument(Arguments[i].Text))
                {
                    errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[i].Text), Arguments[i]));
                    return false;
                }

                uint value;

                if (IsRegister(Arguments[i].Text))
                    value = StrToRegister(Arguments[i].Text);
                else
                {
                    value = StrToUint(Arguments[i].Text);
                    m_CommandCode |= (uint)(i == 0 ? ImmediateOperationFlags.DestinationIsImmediate : ImmediateOperationFlags.SourceIsImmediate);
                }

                if (i == 0)
                    m_DestinationArgument = value;
                else
                    m_SourceArgument = value;
            }

            return true;
        }

        /// <summary>
        /// GPR0-GPR4095 or PSR0-PSR127, any case.
        /// </summary>
        protected static bool IsRegister(string text)
        {
            return RegisterNumber(text, "GPR") < 4096 || IsSPR(text);
        }

        /// <summary>
        /// PSR0-PSR127, any case.
        /// </summary>
        protected static bool IsSPR(string text)
        {
            return RegisterNumber(text, "PSR") < 128;
        }

        protected static bool IsNumber(string text)
        {
            return HDMVCompiler.KeyWords.IsNumber(text);
        }

        protected static bool IsCorrectArgument(string text)
        {
            return IsRegister(text) || IsNumber(text);
        }

        /// <summary>
        /// The operand of a register: its number for a GPR, 0x80000000 | number for a PSR (bit 31
        /// selects the playback setting registers).
        /// </summary>
        protected static uint StrToRegister(string text)
        {
            if (IsSPR(text))
                return 0x80000000 | (uint)RegisterNumber(text, "PSR");

            return (uint)RegisterNumber(text, "GPR");
        }

        /// <summary>
        /// The value of a decimal or 0x hex number.
        /// </summary>
        protected static uint StrToUint(string text)
        {
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return UInt32.Parse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);

            return UInt32.Parse(text, NumberStyles.None, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The decimal number after the prefix (any case), or Int32.MaxValue when text is not
        /// prefix and digits.
        /// </summary>
        private static int RegisterNumber(string text, string prefix)
        {
            int number;

            if (text.Length > prefix.Length && text.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                && Int32.TryParse(text.Substring(prefix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out number))
                return number;

            return Int32.MaxValue;
        }
    }
}
