/*
 * xUnit tests for the HDMV command decoder and the VirtualCommandPlayer. Commands are built from
 * three 32-bit words each, and their decoded text is compared with expected strings. Small
 * programs run on the player check register results, the skip rules of compares, GoTo jumps, and
 * the trace of the commands that ran.
 */
using System.Linq;
using Demuxer.GraphicStream;
using Xunit;

namespace Authoring.Tests
{
    public class CommandPlayerTests
    {
        // Command words by the HDMV layout: operand count, group, sub-group, I-flags, options.
        const uint MoveGprImm = 0x50400001, AddGprGpr = 0x50000003, SwapGprGpr = 0x50000002;
        const uint SetGprImm = 0x50400000, CmpGprImm = 0x48400000, GoTo = 0x20010000;

        static Command[] Program(params uint[] words)
        {
            // Words are taken in threes, command word first; one or two leftover words at the end
            // are dropped by the integer division.
            return Enumerable.Range(0, words.Length / 3)
                .Select(i => new Command(words[3 * i], words[3 * i + 1], words[3 * i + 2])).ToArray();
        }

        static VirtualCommandPlayer Run(params uint[] words)
        {
            var player = new VirtualCommandPlayer();
            player.Run(Program(words));
            return player;
        }

        [Fact]
        public void Decode_GivesParserTexts()
        {
            Assert.Equal("Set_Move<Operand1> : General purpose value5<Operand2> : Immediate value = 7",
                new Command(MoveGprImm, 5, 7).ToString());
            // An operand with its top bit set names a PSR, so 0x80000002 decodes as playback
            // setting value 2.
            Assert.Equal("CmpGrp : /EQ<Operand1> : General purpose value1<Operand2> : Playback setting value2",
                new Command(0x48000200, 1, 0x80000002).ToString());
            Assert.Equal("GoTo Line = 4", new Command(GoTo, 4, 0).ToString());
            Assert.Equal("SetButtonPage - btn_id = 3, button_color = 1", new Command(0x51C00003, 3, 1).ToString());
            // With this command word the text shows only the color, not a button ID.
            Assert.Equal("SetButtonPage - button_color = 2", new Command(0x51400003, 0, 2).ToString());
            Assert.Equal("SetButton - SetButton_IMM - btn_id = 9", new Command(0x31800004, 9, 0).ToString());
            Assert.Equal("Set_All_Streams: OpSPSN = 3, OpSECN = 5, OpPIP = 1, OpPNSN = 2, OpUO = 1",
                new Command(0x51000001, 0x00034005, 0x00020001).ToString());
            Assert.Equal("Set_IGSN_and_PIP_S: OpPIP = 1, OpPNSN = 2", new Command(0x51400001, 0, 0x00020001).ToString());
        }

        [Fact]
        public void Run_ProgramSetsRegistersAndTracesCommandsRun()
        {
            Command[] program = Program(
                MoveGprImm, 0, 10,              // 0: GPR0 = 10
                MoveGprImm, 1, 7,               // 1: GPR1 = 7
                AddGprGpr, 0, 1,                // 2: GPR0 += GPR1
                CmpGprImm | 0x500, 1, 100,      // 3: GPR1 > 100 is false: skips 4
                MoveGprImm, 2, 99,              // 4
                GoTo, 7, 0,                     // 5
                MoveGprImm, 3, 1,               // 6
                MoveGprImm, 4, 42,              // 7: GPR4 = 42
                0x51C00001, 0x00034005, 0x00020001, // 8: SetStream
                0x51C00003, 3, 1,               // 9: SetButtonPage
                0x31000004, 4, 0,               // 10: EnableButton, button in GPR4
                CmpGprImm | 0x200, 0, 17,       // 11: GPR0 == 17 is true: 12 runs
                MoveGprImm, 5, 1,               // 12
                MoveGprImm & ~0x400000u, 6, 0x80000001); // 13: GPR6 = PSR1

            var player = new VirtualCommandPlayer();
            string[] trace = player.Run(program);

            // Commands 4 and 6 never run: the false compare at 3 skips 4, and the GoTo at 5 jumps
            // to 7.
            Assert.Equal(new[] { 0, 1, 2, 3, 5, 7, 8, 9, 10, 11, 12, 13 }.Select(i => program[i].ToString()), trace);
            // GPR0 ends at 10 + 7 = 17, and GPR2 and GPR3 are never written. GPR6 is 3 because
            // command 13 reads PSR1 after the SetStream at 8 has set it.
            Assert.Equal(new uint[] { 17, 7, 0, 0, 42, 1, 3 }, Enumerable.Range(0, 7).Select(player.RF.GetValueGPR));
            Assert.Equal(2u, player.RF.GetValuePSR(0));
            Assert.Equal(3u, player.RF.GetValuePSR(1));
            Assert.Equal(0x80000005u, player.RF.GetValuePSR(2));
            Assert.Equal(1u, player.RF.GetValuePSR(3));
            Assert.Equal(3u, player.RF.GetValuePSR(10));
            Assert.Equal(1u, player.RF.GetValuePSR(11));
            // EnableButton takes its button number from GPR4, which holds 42.
            Assert.Equal(new[] { 42 }, player.EnabledButtons);
        }

        [Fact]
        public void Run_UsesRegistersOfTheRegisterForms()
        {
            // SetStream and SetButtonPage with register operands take the registers' contents.
            var player = Run(
                MoveGprImm, 6, 4, MoveGprImm, 7, 9, MoveGprImm, 8, 2, MoveGprImm, 9, 1,
                0x51000001, (6 << 16) | 7, (8 << 16) | 9,
                0x51000003, 6, 8);
            // The operand words hold register pairs, 6 and 7, then 8 and 9. PSR0 to PSR3 get 2, 4,
            // 9 and 1 from GPR8, GPR6, GPR7 and GPR9. SetButtonPage with 6 and 8 puts GPR6's 4 in
            // PSR10 and GPR8's 2 in PSR11.
            Assert.Equal(new uint[] { 2, 4, 9, 1 }, Enumerable.Range(0, 4).Select(player.RF.GetValuePSR));
            Assert.Equal(4u, player.RF.GetValuePSR(10));
            Assert.Equal(2u, player.RF.GetValuePSR(11));
        }

        [Fact]
        public void Run_ArithmeticAndCompareRules()
        {
            var player = Run(
                MoveGprImm, 0, 5,
                SetGprImm | 3, 0, 0xFFFFFFFF,   // Add stops at 0xFFFFFFFF (an immediate of all ones is a value)
                SetGprImm | 4, 1, 1,            // Sub stops at 0
                MoveGprImm, 2, 5,
                SetGprImm | 6, 2, 0,            // Div by 0
                MoveGprImm, 3, 5,
                SetGprImm | 7, 3, 0,            // Mod by 0
                SetGprImm | 8, 4, 1,            // Rnd from 1 to 1
                MoveGprImm, 5, 1, MoveGprImm, 6, 2,
                SwapGprGpr, 5, 6,
                MoveGprImm, 0x80000007, 9,      // a PSR as operand 1: nothing written
                CmpGprImm | 0x700, 0, 1,        // 0xFFFFFFFF < 1 unsigned is false: skips the next
                MoveGprImm, 7, 1,
                CmpGprImm | 0x100, 4, 3,        // BC: 1 lacks bit 1 of 3: skips the next
                MoveGprImm, 8, 1);
            // Traced: 5 + 0xFFFFFFFF stops at 0xFFFFFFFF, 0 - 1 stays 0, and dividing or taking
            // modulo by 0 gives 0xFFFFFFFF. The swap leaves GPR5 = 2 and GPR6 = 1, and both
            // skipped moves leave GPR7 and GPR8 at 0.
            Assert.Equal(new uint[] { 0xFFFFFFFF, 0, 0xFFFFFFFF, 0xFFFFFFFF, 1, 2, 1, 0, 0 },
                Enumerable.Range(0, 9).Select(player.RF.GetValueGPR));
            // The Move whose first operand is a PSR leaves PSR7 at 0.
            Assert.Equal(0u, player.RF.GetValuePSR(7));
        }

        [Fact]
        public void Run_MinusOneLeavesRegistersAlone()
        {
            var player = Run(
                0x51C00001, 0x00034005, 0x00020001,
                0x51C00003, 3, 1,
                0x51400001, 0, 0x00060008,      // only PIP and PNSN given
                0x51800003, 9, 0,               // only btn_id given
                0x51800001, 0x00050007, 0);     // only SPSN, SECN and UO given
            // The later partial commands overwrite only the fields they give. PSR0 ends at 6, PSR1
            // at 5, PSR2 at 7 and PSR3 at 8. PSR10 takes button 9, and PSR11 keeps color 1 from
            // the earlier SetButtonPage.
            Assert.Equal(new uint[] { 6, 5, 7, 8 }, Enumerable.Range(0, 4).Select(player.RF.GetValuePSR));
            Assert.Equal(9u, player.RF.GetValuePSR(10));
            Assert.Equal(1u, player.RF.GetValuePSR(11));
        }
    }
}
