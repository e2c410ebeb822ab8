/*
 * xUnit tests for the HDMV script compiler. One compiles a script that mixes comments, labels,
 * letter case and the supported argument forms, then checks the three words of each command and
 * their decoded text. The other compiles a script of faulty lines and checks each error message
 * and its one-based position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Demuxer.GraphicStream;
using Muxer.BdcCompiler;
using Xunit;

namespace Authoring.Tests
{
    public class CompilerTests
    {
        [Fact]
        public void Compile_GivesCodesOperandsAndDecodedText()
        {
            // The source uses "\n" line breaks, while TokensToString below joins lines with
            // Environment.NewLine.
            var source = string.Join("\n",
                "// a script",
                "L1: move GPR0 0x10",
                "/* block",
                "   comment */ Add gpr1 PSR3",
                "l2:",
                "   IF GPR0 & 5 // bit compare",
                "ne GPR1 GPR0",
                "JumpTitle 2",
                "Break",
                "if GPR0 < 5");
            var errors = new List<HDMVCompiler.CompileError>();

            // Comments and the label-only line produce no command, so the ten source lines give
            // seven commands.
            var compiled = HDMVCompiler.Compile(source, errors);

            Assert.Empty(errors);
            // 0x10 is read as hex and gives 16, "&" compiles to a bit compare (BC), lowercase ne
            // becomes NE, and PSR3 appears as 80000003.
            Assert.Equal(new[]
            {
                "50400001 00000000 00000010",
                "50000003 00000001 80000003",
                "48400100 00000000 00000005",
                "48000300 00000001 00000000",
                "21810000 00000002 00000000",
                "00020000 00000000 00000000",
                "48400700 00000000 00000005",
            }, compiled.Select(c => string.Format("{0:X8} {1:X8} {2:X8}", c.CommandCode, c.DestinationArgument, c.SourceArgument)));

            var decoded = compiled.Select(c => new Command(c.CommandCode, c.DestinationArgument, c.SourceArgument).ToString()).ToArray();
            Assert.Equal("Set_Move<Operand1> : General purpose value0<Operand2> : Immediate value = 16", decoded[0]);
            Assert.Equal("Set_Add<Operand1> : General purpose value1<Operand2> : Playback setting value3", decoded[1]);
            Assert.Equal("CmpGrp : /BC<Operand1> : General purpose value0<Operand2> : Immediate value = 5", decoded[2]);
            Assert.Equal("CmpGrp : /NE<Operand1> : General purpose value1<Operand2> : General purpose value0", decoded[3]);
            Assert.Equal("Break", decoded[5]);
            Assert.Equal("CmpGrp : /LT<Operand1> : General purpose value0<Operand2> : Immediate value = 5", decoded[6]);

            // The first pass gives the lines back as written, labels joined to their command line.
            Dictionary<string, int> labels;
            var tokens = SourceToTokensParser.Parse(source, errors, out labels);
            Assert.Equal(string.Join(Environment.NewLine,
                "L1: move GPR0 0x10", "Add gpr1 PSR3", "l2: IF GPR0 & 5", "ne GPR1 GPR0", "JumpTitle 2", "Break", "if GPR0 < 5"),
                SourceToTokensParser.TokensToString(tokens));
            // Label names are stored in upper case, so l2 is found as L2; each label maps to the
            // index of the command line it belongs to, here 0 and 2.
            Assert.Equal(new[] { 0, 2 }, new[] { labels["L1"], labels["L2"] });
        }

        [Fact]
        public void Compile_ReportsEachErrorWithItsPosition()
        {
            var source = string.Join("\n",
                "Foo GPR0",
                "Move GPR0",
                "Add GPR0 X1",
                "Add GPR1 PSR128",
                "Move PSR1 5",
                "Sub 7 GPR1",
                "Swap GPR0 PSR2",
                "Rnd GPR0 0",
                "if GPR0 ~ 5",
                "if GPR0 <",
                "L1: Nop",
                "l1: Nop",
                "12: Nop",
                "End:");
            var errors = new List<HDMVCompiler.CompileError>();

            var compiled = HDMVCompiler.Compile(source, errors);

            Assert.Equal(new[]
            {
                "12:1 Label l1 is already defined at line 11, column 1",
                "13:1 A number can't be a label: 12",
                "14:1 Labels after the last command",
                "1:1 Unknown command: Foo",
                "2:1 Move takes 2 argument(s), 1 given",
                "3:10 Argument X1 is neither a register nor a number",
                "4:10 Argument PSR128 is neither a register nor a number",
                "5:6 Argument 1 of Move must be a general purpose register",
                "6:5 Argument 1 of Sub must be a general purpose register",
                "7:11 Argument 2 of Swap must be a general purpose register",
                "8:10 Step is too small",
                "9:9 Argument ~ is neither a register nor a number",
                "10:1 if takes 3 argument(s), 2 given",
            }, errors.Select(e =>
            {
                Point lnCol = HDMVCompiler.PosToLnCol(source, e.position);
                return string.Format("{0}:{1} {2}", lnCol.X + 1, lnCol.Y + 1, e.message);
            }));
            // compiled has 14 entries; the ten lines with errors give null, and the line labelled
            // L1 gives a Nop.
            Assert.Equal(14, compiled.Length);
            Assert.True(compiled.Take(10).All(c => c == null));
            Assert.Equal("Nop", compiled[10].Command);
        }
    }
}
