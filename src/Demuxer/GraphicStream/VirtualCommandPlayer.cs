using System;
using System.Collections.Generic;

namespace Demuxer.GraphicStream
{
    /// <summary>
    /// Runs navigation commands through the command parser, which loads the operand slots below
    /// and then calls the matching operation.
    /// </summary>
    public class VirtualCommandPlayer
    {
        /// <summary>
        /// Operand slots filled by ParseOperands; -1 marks a slot as unused.
        /// </summary>
        public int GPR1_Idx = -1;
        public int PSR1_Idx = -1;
        public int GPR2_Idx = -1;
        public int PSR2_Idx = -1;
        public int Operand1 = -1;
        public int Operand2 = -1;
        public RegisterFile RF = new RegisterFile();
        /// <summary>
        /// Buttons enabled by EnableButton.
        /// </summary>
        public HashSet<int> EnabledButtons = new HashSet<int>();

        private static Random Rand = new Random();
        /// <summary>
        /// Index of the command Run executes next.
        /// </summary>
        private int NextLine;

        /// <summary>
        /// Runs the program from its first command until it steps past the last one, and returns
        /// the text of each command run, in order.
        /// </summary>
        public string[] Run(Command[] program)
        {
            List<string> Trace = new List<string>();

            NextLine = 0;
            while (NextLine >= 0 && NextLine < program.Length)
            {
                int Line = NextLine;

                NextLine = Line + 1;
                Trace.Add(CommandParser.CommandParser.ParseCommand(program[Line], this));
            }

            return Trace.ToArray();
        }

        private UInt32 Value1() { return Value(GPR1_Idx, PSR1_Idx, Operand1); }
        private UInt32 Value2() { return Value(GPR2_Idx, PSR2_Idx, Operand2); }

        /// <summary>
        /// An operand's value: the GPR it names, else the PSR it names, else the immediate.
        /// </summary>
        private UInt32 Value(int GPR_Idx, int PSR_Idx, int Operand)
        {
            if (GPR_Idx != -1)
                return RF.GetValueGPR(GPR_Idx);
            if (PSR_Idx != -1)
                return RF.GetValuePSR(PSR_Idx);
            return (UInt32)Operand;
        }

        /// <summary>
        /// A false comparison skips the next command.
        /// </summary>
        private void Compare(bool Result)
        {
            if (!Result)
                NextLine++;
        }

        /// <summary>
        /// Writes the result to the GPR of operand 1; nothing is written when it is not a GPR.
        /// </summary>
        private void Store(UInt32 Value)
        {
            if (GPR1_Idx != -1)
                RF.SetValueGPR(GPR1_Idx, Value);
        }

        public void Cmp_BC() { Compare((Value1() & Value2()) == Value2()); }
        public void Cmp_EQ() { Compare(Value1() == Value2()); }
        public void Cmp_NE() { Compare(Value1() != Value2()); }
        public void Cmp_GE() { Compare(Value1() >= Value2()); }
        public void Cmp_GT() { Compare(Value1() > Value2()); }
        public void Cmp_LE() { Compare(Value1() <= Value2()); }
        public void Cmp_LT() { Compare(Value1() < Value2()); }

        public void Set_Move() { Store(Value2()); }

        public void Set_Swap()
        {
            UInt32 V1 = Value1();

            Store(Value2());
            if (GPR2_Idx != -1)
                RF.SetValueGPR(GPR2_Idx, V1);
        }

        public void Set_Add() { Store((UInt32)Math.Min((UInt64)Value1() + Value2(), 0xFFFFFFFF)); }
        public void Set_Sub() { Store(Value1() > Value2() ? Value1() - Value2() : 0); }
        public void Set_Mul() { Store(unchecked(Value1() * Value2())); }
        public void Set_Div() { Store(Value2() == 0 ? 0xFFFFFFFF : Value1() / Value2()); }
        public void Set_Mod() { Store(Value2() == 0 ? 0xFFFFFFFF : Value1() % Value2()); }
        public void Set_Rnd() { Store((UInt32)(1 + (Int64)(Rand.NextDouble() * Value2()))); }
        public void Set_And() { Store(Value1() & Value2()); }
        public void Set_Or() { Store(Value1() | Value2()); }
        public void Set_Xor() { Store(Value1() ^ Value2()); }
        public void Set_BitSet() { Store(Value1() | Shl(1, Value2())); }
        public void Set_BitClr() { Store(Value1() & ~Shl(1, Value2())); }
        public void Set_Shl() { Store(Shl(Value1(), Value2())); }
        public void Set_Shr() { Store(Value2() < 32 ? Value1() >> (int)Value2() : 0); }

        /// <summary>
        /// Shifts left by Count bits; 32 or more gives 0 (C# alone would shift by Count mod 32).
        /// </summary>
        private static UInt32 Shl(UInt32 Value, UInt32 Count)
        {
            return Count < 32 ? Value << (int)Count : 0;
        }

        public void Nop()
        {
        }

        public void GoTo(int line)
        {
            NextLine = line;
        }

        /// <summary>
        /// -1 means the value is not given and leaves its register alone. SPSN goes to PSR1,
        /// SECN to the low 12 bits of PSR2 and UO to bit 31 of PSR2, PNSN to PSR0 and PIP to PSR3.
        /// </summary>
        public void SetStream(int SPSN, int SECN, int PIP, int PNSN, int UO)
        {
            if (SPSN != -1)
                RF.SetValuePSR(1, (UInt32)SPSN);
            if (SECN != -1)
                RF.SetValuePSR(2, (RF.GetValuePSR(2) & ~0xFFFu) | ((UInt32)SECN & 0xFFF));
            if (UO != -1)
                RF.SetValuePSR(2, (RF.GetValuePSR(2) & 0x7FFFFFFF) | ((UInt32)(UO & 1) << 31));
            if (PNSN != -1)
                RF.SetValuePSR(0, (UInt32)PNSN);
            if (PIP != -1)
                RF.SetValuePSR(3, (UInt32)PIP);
        }

        /// <summary>
        /// PSR10 takes btn_id and PSR11 the page; -1 leaves the register alone.
        /// </summary>
        public void SetButtonPage(int btn_id, int page)
        {
            if (btn_id != -1)
                RF.SetValuePSR(10, (UInt32)btn_id);
            if (page != -1)
                RF.SetValuePSR(11, (UInt32)page);
        }

        /// <summary>
        /// When not immediate, id names the GPR that holds the button.
        /// </summary>
        public void EnableButton(int id, bool isImmediate)
        {
            EnabledButtons.Add(isImmediate ? id : (int)RF.GetValueGPR(id));
        }
    }
}
