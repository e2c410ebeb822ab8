using System;

namespace Demuxer.GraphicStream
{
    /// <summary>
    /// One HDMV navigation command: the command word and its two operands, with the fields of the
    /// command word split out as the command parser reads them.
    /// </summary>
    public struct Command
    {
        public UInt32 CommandCode;
        public Int64 Operand1;
        public Int64 Operand2;
        public Byte CmdGroup;   //bits 28-27
        public Byte SubGroup;   //bits 26-24
        /// <summary>
        /// I-flags of the operands; 0 means the operand names a register, otherwise it is the
        /// value itself.
        /// </summary>
        public Byte FlagOp1;    //bit 23
        public Byte FlagOp2;    //bit 22
        public Byte BrnOption;  //bits 19-16
        public Byte CmpOption;  //bits 11-8
        public Byte SetOption;  //bits 4-0

        public Command(UInt32 Code, UInt32 Op1, UInt32 Op2)
        {
            CommandCode = Code;
            Operand1 = Op1;
            Operand2 = Op2;
            CmdGroup = (Byte)((Code >> 27) & 0x03);
            SubGroup = (Byte)((Code >> 24) & 0x07);
            FlagOp1 = (Byte)((Code >> 23) & 0x01);
            FlagOp2 = (Byte)((Code >> 22) & 0x01);
            BrnOption = (Byte)((Code >> 16) & 0x0F);
            CmpOption = (Byte)((Code >> 8) & 0x0F);
            SetOption = (Byte)(Code & 0x1F);
        }

        /// <summary>
        /// The readable text of the command, decoded without a player.
        /// </summary>
        public override String ToString()
        {
            return CommandParser.CommandParser.ParseCommand(this, null);
        }
    }
}
