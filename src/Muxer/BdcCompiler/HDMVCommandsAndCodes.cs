/*
 * Maps each navigation command class to its default 32-bit command word, and derives the keyword,
 * class and operand count from that one table. The compiler's KeyWordType finds a class by
 * keyword, HDMVCommand.Parse starts from DefaultCode and reads the operand count from its top
 * bits, and ncCompare.ParseIf walks Types to find the compare classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Muxer.BdcCompiler
{
    /// <summary>
    /// Every navigation command class with its default code (operand count &lt;&lt; 29 | group &lt;&lt; 27 |
    /// sub-group &lt;&lt; 24 | branch option &lt;&lt; 16 | compare option &lt;&lt; 8 | set option). The keyword is
    /// the class name without "nc".
    /// </summary>
    internal static class HDMVCommandsAndCodes
    {
        /// <summary>
        /// Example: ncEQ 0x48000200 gives operand count 0x48000200 &gt;&gt; 29 = 2, group (bits
        /// 28-27) 1, sub-group 0 and compare option 2.
        /// </summary>
        private static readonly Dictionary<Type, uint> Codes = new Dictionary<Type, uint>
        {
            { typeof(ncNop), 0x00000000 },
            { typeof(ncBreak), 0x00020000 },
            { typeof(ncJumpObject), 0x21000000 },
            { typeof(ncJumpTitle), 0x21010000 },
            { typeof(ncCallObject), 0x21020000 },
            { typeof(ncCallTitle), 0x21030000 },
            { typeof(ncResume), 0x01040000 },
            { typeof(ncPlayPL), 0x22000000 },
            { typeof(ncPlayPLatPI), 0x42010000 },
            { typeof(ncPlayPLatMK), 0x42020000 },
            { typeof(ncTerminatePL), 0x02030000 },
            { typeof(ncLinkPI), 0x22040000 },
            { typeof(ncLinkMK), 0x22050000 },
            { typeof(ncBC), 0x48000100 },
            { typeof(ncEQ), 0x48000200 },
            { typeof(ncNE), 0x48000300 },
            { typeof(ncGE), 0x48000400 },
            { typeof(ncGT), 0x48000500 },
            { typeof(ncLE), 0x48000600 },
            { typeof(ncLT), 0x48000700 },
            { typeof(ncMove), 0x50000001 },
            { typeof(ncSwap), 0x50000002 },
            { typeof(ncAdd), 0x50000003 },
            { typeof(ncSub), 0x50000004 },
            { typeof(ncMul), 0x50000005 },
            { typeof(ncDiv), 0x50000006 },
            { typeof(ncMod), 0x50000007 },
            { typeof(ncRnd), 0x50000008 },
            { typeof(ncAnd), 0x50000009 },
            { typeof(ncOr), 0x5000000A },
            { typeof(ncXor), 0x5000000B },
            { typeof(ncBitSet), 0x5000000C },
            { typeof(ncBitClear), 0x5000000D },
            { typeof(ncShiftLeft), 0x5000000E },
            { typeof(ncShiftRight), 0x5000000F }
        };

        internal static IEnumerable<Type> Types
        {
            // ParseIf takes the first compare class whose symbol matches, so the compare classes
            // here need distinct symbols.
            get { return Codes.Keys; }
        }

        internal static string KeyWord(Type type)
        {
            // Substring(2) drops the two-letter prefix, e.g. ncPlayPLatPI gives "PlayPLatPI".
            return type.Name.Substring(2);
        }

        internal static uint DefaultCode(Type type)
        {
            // Throws KeyNotFoundException for a type not listed, so every command class reached
            // through HDMVCommand.DefaultCode must be in the table.
            return Codes[type];
        }

        /// <summary>
        /// The command class of the keyword (any case), or null.
        /// </summary>
        internal static Type GetHDMVNavigationCommandType(string kWord)
        {
            // A linear scan of all entries; KeyWordType turns the null result into -1.
            return Codes.Keys.FirstOrDefault(t => String.Equals(KeyWord(t), kWord, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The operand count, bits 31-29 of the code.
        /// </summary>
        internal static int OperandsCount(uint code)
        {
            // The shift discards bits 28-0, e.g. 0x42010000 gives 2 and 0x00020000 gives 0.
            return (int)(code >> 29);
        }
    }
}
