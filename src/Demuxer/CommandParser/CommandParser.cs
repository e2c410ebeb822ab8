/*
 * Turns one decoded navigation command into a readable line of text and, when a
 * VirtualCommandPlayer is given, also drives that player with the same command. ParseCommand is
 * the entry point: it switches on CmdGroup, then on SubGroup and an option field, builds the text
 * and calls the matching player method. Compare and set-arithmetic commands first pass through
 * ParseOperands, which appends the operand text and also writes the player's operand fields, so
 * the player call that follows sees this command's operands. Stream and button-page commands go to
 * their own helpers, which pick apart bit fields of Operand1 and Operand2 by exact CommandCode.
 * Passing null for the player gives text only.
 */
using System;

using Demuxer.GraphicStream;

namespace Demuxer.CommandParser {
/// <summary>
/// Holds no state of its own; every method works only on the Command it is handed and the optional
/// player.
/// </summary>
internal static class CommandParser {
    /// <summary>
    /// Takes the low 12 bits of a register operand, since 4095 is 0xFFF, so register numbers run
    /// from 0 to 4095; for example 0x80000005 gives 5.
    /// </summary>
    public static Int32 GetRegisterNumber(Int64 Operand) {
        return (Int32)(Operand & 4095);
    }

    /// <summary>
    /// Returns bit 31 of the operand as 0 or 1; ParseOperands reads 0 as a general purpose register
    /// and 1 as a playback setting register. For example 0x80000005 gives 1.
    /// </summary>
    public static Int32 GetRegFlag(Int64 Operand) {
        return (Int32)((Operand>>31) & 1);
    }

    /// <summary>
    /// Appends text for both operands to Res and returns the longer string; reassigning Res here
    /// does not change the caller's variable, so callers must take the returned string. A FlagOp
    /// value of 0 marks a register operand, decoded with GetRegFlag and GetRegisterNumber; any
    /// other value marks an immediate, printed in full. Example: FlagOp1 = 0 and Operand1 =
    /// 0x80000005 give register 5 of the playback setting kind.
    /// </summary>
    public static String ParseOperands(
                        Command Cmd, String Res, VirtualCommandPlayer VCP) {

        if (Cmd.FlagOp1 == 0) {
            String RegFlag = @"Immediate value";

            if (GetRegFlag(Cmd.Operand1) == 0) {
                RegFlag = @"General purpose value";
            }
            else {
                RegFlag = @"Playback setting value";
            }

            Res = Res + @"<Operand1> : " + RegFlag
                            + GetRegisterNumber(Cmd.Operand1);
        }
        else {
            Res = Res + @"<Operand1> : Immediate value = " + Cmd.Operand1;
        }

        if (Cmd.FlagOp2 == 0) {
            String RegFlag = @"Immediate value";

            if (GetRegFlag(Cmd.Operand2) == 0) {
                RegFlag = @"General purpose value";
            }
            else {
                RegFlag = @"Playback setting value";
            }

            Res = Res + @"<Operand2> : " + RegFlag
                            + GetRegisterNumber(Cmd.Operand2);
        }
        else {
            Res = Res + @"<Operand2> : Immediate value = " + Cmd.Operand2;
        }

        // With a player, all six operand fields are first reset to -1 so nothing from an earlier
        // command survives; then for each operand exactly one of its general purpose index,
        // playback setting index or immediate field is written, and the other two stay at -1.
        if (VCP != null) {
            VCP.GPR1_Idx = -1;
            VCP.PSR1_Idx = -1;
            VCP.GPR2_Idx = -1;
            VCP.PSR2_Idx = -1;
            VCP.Operand1 = -1;
            VCP.Operand2 = -1;

            if (Cmd.FlagOp1 == 0) {
                if (GetRegFlag(Cmd.Operand1) == 0) {
                    VCP.GPR1_Idx = GetRegisterNumber(Cmd.Operand1);
                }
                else {
                    VCP.PSR1_Idx = GetRegisterNumber(Cmd.Operand1);
                }
            }
            else {
                // The cast keeps only the low 32 bits of the Int64 immediate, as C# casts are
                // unchecked unless a checked context is set.
                VCP.Operand1 = (Int32)Cmd.Operand1;
            }

            if (Cmd.FlagOp2 == 0) {
                if (GetRegFlag(Cmd.Operand2) == 0) {
                    VCP.GPR2_Idx = GetRegisterNumber(Cmd.Operand2);
                }
                else {
                    VCP.PSR2_Idx = GetRegisterNumber(Cmd.Operand2);
                }
            }
            else {
                VCP.Operand2 = (Int32)Cmd.Operand2;
            }
        }

        return Res;
    }

    /// <summary>
    /// Handles the four SetButtonPage codes, which differ only in bits 23 and 22 of CommandCode.
    /// With both bits clear, btn_id and button_color are register numbers whose values are read
    /// through VCP.RF.GetValueGPR; with only bit 23 set, only btn_id is given and used directly;
    /// with only bit 22 set, only button_color; with both set, both are used directly. An absent
    /// value is sent as -1. Any other code returns an empty string and makes no player call.
    /// </summary>
    private static String ParseCommand_SetButtonPage(Command Cmd, VirtualCommandPlayer VCP) {
        String Res = @"";

        if (Cmd.CommandCode == 0x51000003) {
            Int32 OpCode1 = (Int32)(Cmd.Operand1 & 0xffff);
            // As a register number, button_color uses the low 12 bits of Operand2; the direct
            // forms below keep only its low 8 bits.
            Int32 OpCode2 = (Int32)(Cmd.Operand2 & 0xfff);

            Res = @"SetButtonPage - btn_id = " + OpCode1.ToString()
                        + @", button_color = " + OpCode2.ToString();

            // The text above shows the register numbers, while the player receives the values
            // those registers hold.
            if (VCP != null) {
                VCP.SetButtonPage(
                        (Int32)(VCP.RF.GetValueGPR(OpCode1)),
                        (Int32)(VCP.RF.GetValueGPR(OpCode2)));
            }
        }

        if (Cmd.CommandCode == 0x51800003) {
            Int32 OpCode1;

            OpCode1 = (Int32)(Cmd.Operand1 & 0xffff);
            Res = @"SetButtonPage - btn_id = " + OpCode1.ToString();

            if (VCP != null) {
                VCP.SetButtonPage(OpCode1, -1);
            }
        }

        if (Cmd.CommandCode == 0x51400003) {
            Int32 OpCode2;
            
            OpCode2 = (Int32)(Cmd.Operand2 & 0xff);
            Res = @"SetButtonPage - button_color = " + OpCode2.ToString();

            if (VCP != null) {
                VCP.SetButtonPage(-1, OpCode2);
            }
        }

        if (Cmd.CommandCode == 0x51C00003) {
            Int32 OpCode1 = (Int32)(Cmd.Operand1 & 0xffff);
            Int32 OpCode2 = (Int32)(Cmd.Operand2 & 0xff);

            Res = @"SetButtonPage - btn_id = " + OpCode1.ToString()
                        + @", button_color = " + OpCode2.ToString();

            if (VCP != null) {
                VCP.SetButtonPage(OpCode1, OpCode2);
            }
        }

        return Res;
    }

    /// <summary>
    /// Decodes the four stream-setting codes into five values, each starting at -1 so that a field
    /// a code does not carry reaches SetStream as -1. Bits 23 and 22 of CommandCode play the same
    /// role as in ParseCommand_SetButtonPage: with both clear, every number except OpUO is a
    /// register read through GetValueGPR; with either or both set, the fields present are used
    /// directly. SetStream is called once at the end whenever a player is given, even for a code
    /// that matches none of the four branches, in which case it receives all -1.
    /// </summary>
    private static String ParseCommand_SetStream(Command Cmd, VirtualCommandPlayer VCP) {
        String Res = @"";

        Int32 OpSPSN = -1;
        Int32 OpPNSN = -1;
        Int32 OpSECN = -1;
        Int32 OpPIP = -1;
        Int32 OpUO = -1;

        // With Operand1 = 0x00050003 this branch reads OpSPSN 5 from bits 16 to 27, OpSECN 3 from
        // bits 0 to 11 and OpUO 0 from bit 14.
        if (Cmd.CommandCode == 0x51000001) {
            // Set All Streams
            OpSPSN = (Int32)((Cmd.Operand1 >> 16) & 0xfff);
            Res = Res + @"Set_All_Streams: OpSPSN = " + OpSPSN.ToString();

            // Each number is added to the text before the lookup replaces it, so the text lists
            // register numbers while SetStream gets their contents.
            if (VCP != null) {
                OpSPSN = (Int32)(VCP.RF.GetValueGPR(OpSPSN));
            }

            // OpUO is a single flag bit and is passed on as read, never looked up.
            OpUO = (Int32)((Cmd.Operand1 >> 14) & 0x1);

            OpSECN = (Int32)(Cmd.Operand1 & 0xfff);
            Res = Res + @", OpSECN = " + OpSECN.ToString();

            if (VCP != null) {
                OpSECN = (Int32)(VCP.RF.GetValueGPR(OpSECN));
            }

            OpPIP = (Int32)(Cmd.Operand2 & 0xfff);
            Res = Res + @", OpPIP = " + OpPIP.ToString();

            if (VCP != null) {
                OpPIP = (Int32)(VCP.RF.GetValueGPR(OpPIP));
            }

            OpPNSN = (Int32)((Cmd.Operand2 >> 16) & 0xfff);
            Res = Res + @", OpPNSN = " + OpPNSN.ToString();

            if (VCP != null) {
                OpPNSN = (Int32)(VCP.RF.GetValueGPR(OpPNSN));
            }

            Res = Res + @", OpUO = " + OpUO.ToString();
        }

        // Only Operand1 is read here, with OpSPSN limited to 8 bits and no register lookup; OpPIP
        // and OpPNSN stay -1.
        if (Cmd.CommandCode == 0x51800001) {
            // Set_SPSN_Imm_ALL
            OpSPSN = (Int32)((Cmd.Operand1 >> 16) & 0xff);
            Res = Res + @"Set_SPSN_Imm_ALL: OpSPSN = " + OpSPSN.ToString();

            OpSECN = (Int32)(Cmd.Operand1 & 0xfff);
            Res = Res + @", OpSECN = " + OpSECN.ToString();

            OpUO = (Int32)((Cmd.Operand1 >> 14) & 0x1);
            Res = Res + @", OpUO = " + OpUO.ToString();
        }

        // Only Operand2 is read: OpPIP from bits 0 to 7 and OpPNSN from bits 16 to 23; OpSPSN,
        // OpSECN and OpUO stay -1.
        if (Cmd.CommandCode == 0x51400001) {
            // Set_IGSN_and_PIP_S
            OpPIP = (Int32)(Cmd.Operand2 & 0xff);
            Res = Res + @"Set_IGSN_and_PIP_S: OpPIP = " + OpPIP.ToString();

            OpPNSN = (Int32)((Cmd.Operand2 >> 16) & 0xff);
            Res = Res + @", OpPNSN = " + OpPNSN.ToString();
        }

        // Reads every field directly from both operands, at the same bit positions as the register
        // form but with 8-bit masks for OpSPSN, OpPIP and OpPNSN; OpSECN keeps 12 bits.
        if (Cmd.CommandCode == 0x51C00001) {
            // Set_SPSN_Imm_ALL_Imm_ALL_ALL
            OpSPSN = (Int32)((Cmd.Operand1 >> 16) & 0xff);
            Res = Res + @"Set_SPSN_Imm_ALL_Imm_ALL_ALL: OpSPSN = " + OpSPSN.ToString();

            OpSECN = (Int32)(Cmd.Operand1 & 0xfff);
            Res = Res + @", OpSECN = " + OpSECN.ToString();

            OpUO = (Int32)((Cmd.Operand1 >> 14) & 0x1);

            OpPIP = (Int32)(Cmd.Operand2 & 0xff);
            Res = Res + @", OpPIP = " + OpPIP.ToString();

            OpPNSN = (Int32)((Cmd.Operand2 >> 16) & 0xff);
            Res = Res + @", OpPNSN = " + OpPNSN.ToString();

            Res = Res + @", OpUO = " + OpUO.ToString();
        }

        if (VCP != null) {
            VCP.SetStream(OpSPSN, OpSECN, OpPIP, OpPNSN, OpUO);
        }

        return Res;
    }

    /// <summary>
    /// Returns an empty string for a CmdGroup other than 0, 1 or 2, and for option codes that no
    /// branch matches. Within a group the tests are separate if statements rather than else-if, but
    /// each compares the same field against a different value, so at most one of them fires.
    /// </summary>
    public static String ParseCommand(Command Cmd, VirtualCommandPlayer VCP) {
        String Res = @"";    

        switch (Cmd.CmdGroup) {
            case 0x00:
                {
                    // Nop and GoTo are the branches here that reach the player.
                    if (Cmd.SubGroup == 0x00) {
                        if (Cmd.BrnOption == 0x00) {
                            Res += @"Nop";

                            if (VCP != null) {
                                VCP.Nop();
                            }
                        }

                        if (Cmd.BrnOption == 0x01) {
                            Res = Res + @"GoTo Line = " + Cmd.Operand1;

                            if (VCP != null) {
                                // The target line comes from Operand1 cast to Int32, keeping its
                                // low 32 bits.
                                VCP.GoTo((Int32)Cmd.Operand1);
                            }
                        }

                        if (Cmd.BrnOption == 0x02) {
                            Res += @"Break";
                        }
                    }

                    if (Cmd.SubGroup == 0x01) {
                        if (Cmd.BrnOption == 0x00) {
                            Res = @"JumpTitle - TO DO";
                        }

                        if (Cmd.BrnOption == 0x01) {
                            Res = @"CallTitle - TO DO";
                        }

                        if (Cmd.BrnOption == 0x02) {
                            Res = @"RSM - TO DO";
                        }

                        if (Cmd.BrnOption == 0x03) {
                            Res = @"JumpVTitle - TO DO";
                        }

                        if (Cmd.BrnOption == 0x04) {
                            Res = @"CallVTitle - TO DO";
                        }
                    }


                    if (Cmd.SubGroup == 0x02) {
                        if (Cmd.BrnOption == 0x00) {
                            Res = @"JumpTT - TO DO";
                        }

                        if (Cmd.BrnOption == 0x01) {
                            Res = @"JumpVTT - TO DO";
                        }

                        if (Cmd.BrnOption == 0x02) {
                            Res = @"JumpTT_Rg - TO DO";
                        }

                        if (Cmd.BrnOption == 0x03) {
                            Res = @"JumpVTT_Rg - TO DO";
                        }

                        if (Cmd.BrnOption == 0x04) {
                            Res = @"CallSS - TO DO";
                        }

                        if (Cmd.BrnOption == 0x05) {
                            Res = @"Exit - TO DO";
                        }
                    }
                }
                break;
            case 0x01:
                {
                    // The text is built in three parts: the group label, a suffix for CmpOption 1
                    // to 7, then the operands from ParseOperands. A CmpOption outside 1 to 7 gets
                    // no suffix and calls no compare method, but its operands are still parsed and
                    // the player's operand fields still written.
                    Res = @"CmpGrp : ";

                    if (Cmd.CmpOption == 0x01) {
                        Res += @"/BC";
                    }

                    if (Cmd.CmpOption == 0x02) {
                        Res += @"/EQ";
                    }

                    if (Cmd.CmpOption == 0x03) {
                        Res += @"/NE";
                    }

                    if (Cmd.CmpOption == 0x04) {
                        Res += @"/GE";
                    }

                    if (Cmd.CmpOption == 0x05) {
                        Res += @"/GT";
                    }

                    if (Cmd.CmpOption == 0x06) {
                        Res += @"/LE";
                    }

                    if (Cmd.CmpOption == 0x07) {
                        Res += @"/LT";
                    }

                    Res = ParseOperands(Cmd, Res, VCP);

                    // ParseOperands has already run, so when the compare method, which takes no
                    // arguments, is called, the player's operand fields hold this command's
                    // operands.
                    if (VCP != null) {
                        if (Cmd.CmpOption == 0x01) {
                            VCP.Cmp_BC();
                        }

                        if (Cmd.CmpOption == 0x02) {
                            VCP.Cmp_EQ();
                        }

                        if (Cmd.CmpOption == 0x03) {
                            VCP.Cmp_NE();
                        }

                        if (Cmd.CmpOption == 0x04) {
                            VCP.Cmp_GE();
                        }

                        if (Cmd.CmpOption == 0x05) {
                            VCP.Cmp_GT();
                        }

                        if (Cmd.CmpOption == 0x06) {
                            VCP.Cmp_LE();
                        }

                        if (Cmd.CmpOption == 0x07) {
                            VCP.Cmp_LT();
                        }
                    }

                }
                break;
            case 0x02:
                {
                    // Set operations follow the compare pattern: the name first, ParseOperands
                    // second, the player method last, so the operand fields are ready before
                    // Set_Move through Set_Shr is called. A SetOption outside 1 to 0x0F leaves Res
                    // empty before the operand text is appended.
                    if (Cmd.SubGroup == 0x00) {
                        if (Cmd.SetOption == 0x01) {
                            Res = "Set_Move";
                        }

                        if (Cmd.SetOption == 0x02) {
                            Res = "Set_Swap";
                        }

                        if (Cmd.SetOption == 0x03) {
                            Res = "Set_Add";
                        }

                        if (Cmd.SetOption == 0x04) {
                            Res = "Set_Sub";
                        }

                        if (Cmd.SetOption == 0x05) {
                            Res = "Set_Mul";
                        }

                        if (Cmd.SetOption == 0x06) {
                            Res = "Set_Div";
                        }

                        if (Cmd.SetOption == 0x07) {
                            Res = "Set_Mod";
                        }

                        if (Cmd.SetOption == 0x08) {
                            Res = "Set_Rnd";
                        }

                        if (Cmd.SetOption == 0x09) {
                            Res = "Set_And";
                        }

                        if (Cmd.SetOption == 0x0A) {
                            Res = "Set_Or";
                        }

                        if (Cmd.SetOption == 0x0B) {
                            Res = "Set_Xor";
                        }

                        if (Cmd.SetOption == 0x0C) {
                            Res = "Set_BitSet";
                        }

                        if (Cmd.SetOption == 0x0D) {
                            Res = "Set_BitClr";
                        }

                        if (Cmd.SetOption == 0x0E) {
                            Res = "Set_Shl";
                        }

                        if (Cmd.SetOption == 0x0F) {
                            Res = "Set_Shr";
                        }

                        Res = ParseOperands(Cmd, Res, VCP);

                        if (VCP != null) {
                            if (Cmd.SetOption == 0x01) {
                                VCP.Set_Move();
                            }

                            if (Cmd.SetOption == 0x02) {
                                VCP.Set_Swap();
                            }

                            if (Cmd.SetOption == 0x03) {
                                VCP.Set_Add();
                            }

                            if (Cmd.SetOption == 0x04) {
                                VCP.Set_Sub();
                            }

                            if (Cmd.SetOption == 0x05) {
                                VCP.Set_Mul();
                            }

                            if (Cmd.SetOption == 0x06) {
                                VCP.Set_Div();
                            }

                            if (Cmd.SetOption == 0x07) {
                                VCP.Set_Mod();
                            }

                            if (Cmd.SetOption == 0x08) {
                                VCP.Set_Rnd();
                            }

                            if (Cmd.SetOption == 0x09) {
                                VCP.Set_And();
                            }

                            if (Cmd.SetOption == 0x0A) {
                                VCP.Set_Or();
                            }

                            if (Cmd.SetOption == 0x0B) {
                                VCP.Set_Xor();
                            }

                            if (Cmd.SetOption == 0x0C) {
                                VCP.Set_BitSet();
                            }

                            if (Cmd.SetOption == 0x0D) {
                                VCP.Set_BitClr();
                            }

                            if (Cmd.SetOption == 0x0E) {
                                VCP.Set_Shl();
                            }

                            if (Cmd.SetOption == 0x0F) {
                                VCP.Set_Shr();
                            }
                        }
                    }

                    // SubGroup 1 hands stream and button-page commands to the helpers, which
                    // return complete text, so Res is replaced rather than extended.
                    if (Cmd.SubGroup == 0x01) {
                        if (Cmd.SetOption == 0x01) {
                            Res = ParseCommand_SetStream(Cmd, VCP);
                        }

                        if (Cmd.SetOption == 0x02) {
                            // Set_SEC_stream_Never
                            Res = @"Set_SEC_stream_Never";
                        }

                        if (Cmd.SetOption == 0x03) {
                            Res = ParseCommand_SetButtonPage(Cmd, VCP);
                        }

                        // Only the two exact codes below add detail; any other code with SetOption
                        // 4 gives just the word SetButton and makes no player call.
                        if (Cmd.SetOption == 0x04) {
                            Res = @"SetButton";

                            // The I-flag (bit 23) is set, so btn_id here is an immediate value;
                            // true tells EnableButton to use it as given.
                            if (Cmd.CommandCode == 0x31800004) {
                                Int32 OpCode1 = (Int32)(Cmd.Operand1 & 0xfff);

                                Res = Res + @" - SetButton_IMM - btn_id = " + OpCode1;

                                if (VCP != null) {
                                    VCP.EnableButton(OpCode1, true);
                                }
                            }

                            // With the I-flag clear the operand is a register number, shown as
                            // x; false tells EnableButton it is not an immediate value.
                            if (Cmd.CommandCode == 0x31000004) {
                                // This form keeps 16 bits of Operand1, where the immediate form
                                // above keeps 12.
                                Int32 OpCode2 = (Int32)(Cmd.Operand1 & 0xffff);

                                Res = Res + @" - SetButton_GRx - x = " + OpCode2;

                                if (VCP != null) {
                                    VCP.EnableButton(OpCode2, false);
                                }
                            }
                        }

                        if (Cmd.SetOption == 0x05) {
                            Res = @"SetNVTMR - TO DO";
                        }

                        if (Cmd.SetOption == 0x06) {
                            Res = @"PopupOff - TO DO";
                        }

                        if (Cmd.SetOption == 0x07) {
                            Res = @"StillOn - TO DO";
                        }

                        if (Cmd.SetOption == 0x08) {
                            Res = @"StillOff - TO DO";
                        }

                        if (Cmd.SetOption == 0x09) {
                            Res = @"SetOEffect - TO DO";
                        }
                    }
                }
                break;
        };

        return Res;
    }
}
}
