/*
 * Defines the command classes that the HDMV compiler builds from source text. Navigation and
 * playback commands add nothing to HDMVCommand, and the comparison commands only supply an
 * operator symbol to ncCompare. The set-group commands parse their own operands. Their Parse
 * resets m_CommandCode to DefaultCode, checks the argument count against
 * HDMVCommandsAndCodes.OperandsCount, and fills m_DestinationArgument and m_SourceArgument. A
 * non-register operand sets an immediate flag in the code. On the first problem it appends one
 * CompileError tied to the offending token and returns false; ncSwap and ncRnd override it with
 * stricter operand rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Muxer.BdcCompiler
{
    /// <summary>
    /// These classes declare no members, so argument handling and encoding come wholly from
    /// HDMVCommand.
    /// </summary>
    class ncNop : HDMVCommand
    {        
    }

    class ncBreak : HDMVCommand
    {
    }

    class ncJumpObject : HDMVCommand
    {
    }

    class ncJumpTitle : HDMVCommand
    {
    }

    class ncCallObject : HDMVCommand
    {
    }

    class ncCallTitle : HDMVCommand
    {
    }

    class ncResume : HDMVCommand
    {
    }

    class ncPlayPL : HDMVCommand
    {
    }

    class ncPlayPLatPI : HDMVCommand
    {
    }

    class ncPlayPLatMK : HDMVCommand
    {
    }

    class ncTerminatePL : HDMVCommand
    {
    }

    class ncLinkPI : HDMVCommand
    {
    }

    class ncLinkMK : HDMVCommand
    {
    }

    /// <summary>
    /// The comparison classes differ only in the operator text handed to ncCompare; here it is the
    /// bitwise-AND symbol rather than a relational one.
    /// </summary>
    class ncBC : ncCompare
    {
        /// <summary>
        /// Each override returns a fixed literal, so the symbol never depends on the parsed
        /// arguments.
        /// </summary>
        protected override string GetCompareSymbol()
        {            
            return "&";
        }
    }

    class ncEQ : ncCompare
    {
        protected override string GetCompareSymbol()
        {
            return "==";
        }
    }

    class ncNE : ncCompare
    {
        protected override string GetCompareSymbol()
        {
            return "!=";
        }
    }

    class ncGE : ncCompare
    {
        protected override string GetCompareSymbol()
        {
            return ">=";
        }
    }

    class ncGT : ncCompare
    {
        protected override string GetCompareSymbol()
        {
            return ">";
        }
    }

    class ncLE : ncCompare
    {
        protected override string GetCompareSymbol()
        {
            return "<=";
        }
    }

    class ncLT : ncCompare
    {
        protected override string GetCompareSymbol()
        {
            return "<";
        }
    }

    /// <summary>
    /// Base of the assignment, arithmetic and bitwise commands. Subclasses without their own Parse
    /// accept a general-purpose register destination plus an optional register or immediate source.
    /// </summary>
    class ncSetGroup : HDMVCommand
    {
        /// <summary>
        /// Validation runs in order: count, destination, then source. Because it stops at the first
        /// error, a call adds at most one error.
        /// </summary>
        public override bool Parse(StringToken Command, List<StringToken> Arguments, List<HDMVCompiler.CompileError> errors, Dictionary<string, int> labels)
        {
            // Restarting from DefaultCode keeps immediate flags set by an earlier Parse call on
            // the same instance from leaking into this one.
            m_CommandCode = DefaultCode;
            // The operand count is looked up from the opcode, so one Parse serves every subclass
            // whether it takes zero, one or two operands.
            int reqArg = HDMVCommandsAndCodes.OperandsCount(DefaultCode);

            if (Arguments.Count != reqArg)
            {
                // The message reports the command text, the expected count and the count given,
                // and it is attached to the command token rather than to an argument.
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceIncorrectCountOfArguments, Command.Text, reqArg, Arguments.Count), Command));
                return false;
            }

            // A command whose opcode takes no operands passes here with only DefaultCode set.
            if (reqArg > 0)
            {
                if (!IsCorrectArgument(Arguments[0].Text))
                {
                    errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[0].Text), Arguments[0]));
                    return false;
                }

                // Special-purpose registers and plain numbers are refused as a destination. The
                // error names operand position 1.
                if (IsSPR(Arguments[0].Text) || IsNumber(Arguments[0].Text))
                {
                    errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceMustBeGPR, 1, this.Command), Arguments[0]));
                    return false;
                }

                // The destination is stored either as a register reference or as a numeric value,
                // and the numeric case is marked with DestinationIsImmediate.
                if (IsRegister(Arguments[0].Text))
                {
                    m_DestinationArgument = StrToRegister(Arguments[0].Text);
                }
                else
                {
                    m_DestinationArgument = StrToUint(Arguments[0].Text);
                    // Flags are ORed in so the opcode bits from DefaultCode stay intact; a source
                    // immediate adds SourceIsImmediate in the same way.
                    m_CommandCode |= (uint)ImmediateOperationFlags.DestinationIsImmediate;
                }

                // The source operand is parsed only for opcodes that declare two operands. Unlike
                // the destination, it may be any valid register or a number.
                if (reqArg > 1)
                {
                    if (!IsCorrectArgument(Arguments[1].Text))
                    {
                        errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[1].Text), Arguments[1]));
                        return false;
                    }

                    if (IsRegister(Arguments[1].Text))
                    {
                        m_SourceArgument = StrToRegister(Arguments[1].Text);
                    }
                    else
                    {
                        m_SourceArgument = StrToUint(Arguments[1].Text);
                        m_CommandCode |= (uint)ImmediateOperationFlags.SourceIsImmediate;
                    }
                }
            }
            
            return true;            
        }
    }

    /// <summary>
    /// Uses the inherited ncSetGroup parsing unchanged.
    /// </summary>
    class ncMove : ncSetGroup
    {
    }

    /// <summary>
    /// Both operands of ncSwap must be general-purpose registers, so numbers and special-purpose
    /// registers are refused in either position.
    /// </summary>
    class ncSwap : ncSetGroup
    {
        /// <summary>
        /// Apart from the extra GPR check on the second argument, this mirrors ncSetGroup.Parse
        /// step for step.
        /// </summary>
        public override bool Parse(StringToken Command, List<StringToken> Arguments, List<HDMVCompiler.CompileError> errors, Dictionary<string, int> labels)
        {
            m_CommandCode = DefaultCode;
            int reqArg = HDMVCommandsAndCodes.OperandsCount(DefaultCode);

            if (Arguments.Count != reqArg)
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceIncorrectCountOfArguments, Command.Text, reqArg, Arguments.Count), Command));
                return false;
            }

            if (reqArg > 0)
            {
                if (!IsCorrectArgument(Arguments[0].Text))
                {
                    errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[0].Text), Arguments[0]));
                    return false;
                }

                if (IsSPR(Arguments[0].Text) || IsNumber(Arguments[0].Text))
                {
                    errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceMustBeGPR, 1, this.Command), Arguments[0]));
                    return false;
                }

                if (IsRegister(Arguments[0].Text))
                {
                    m_DestinationArgument = StrToRegister(Arguments[0].Text);
                }
                else
                {
                    m_DestinationArgument = StrToUint(Arguments[0].Text);
                    m_CommandCode |= (uint)ImmediateOperationFlags.DestinationIsImmediate;
                }

                if (reqArg > 1)
                {
                    if (!IsCorrectArgument(Arguments[1].Text))
                    {
                        errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[1].Text), Arguments[1]));
                        return false;
                    }

                    // The error names operand position 2, so the message points at the source
                    // rather than the destination.
                    if (IsSPR(Arguments[1].Text) || IsNumber(Arguments[1].Text))
                    {
                        errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceMustBeGPR, 2, this.Command), Arguments[1]));
                        return false;
                    }

                    if (IsRegister(Arguments[1].Text))
                    {
                        m_SourceArgument = StrToRegister(Arguments[1].Text);
                    }
                    else
                    {
                        m_SourceArgument = StrToUint(Arguments[1].Text);
                        m_CommandCode |= (uint)ImmediateOperationFlags.SourceIsImmediate;
                    }
                }
            }

            return true;            
        }
    }

    /// <summary>
    /// The arithmetic commands rely entirely on the inherited operand rules.
    /// </summary>
    class ncAdd : ncSetGroup
    {
    }

    class ncSub : ncSetGroup
    {
    }

    class ncMul : ncSetGroup
    {
    }

    class ncDiv : ncSetGroup
    {
    }

    class ncMod : ncSetGroup
    {
    }

    /// <summary>
    /// ncRnd takes a destination register and a step source; it also refuses a zero immediate step.
    /// </summary>
    class ncRnd : ncSetGroup
    {
        /// <summary>
        /// After the count check, this override reads Arguments[0] and Arguments[1] directly, with
        /// no per-operand count guards.
        /// </summary>
        public override bool Parse(StringToken Command, List<StringToken> Arguments, List<HDMVCompiler.CompileError> errors, Dictionary<string, int> labels)
        {
            m_CommandCode = DefaultCode;
            int reqArg = HDMVCommandsAndCodes.OperandsCount(DefaultCode);

            if (Arguments.Count != reqArg)
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceIncorrectCountOfArguments, Command.Text, reqArg, Arguments.Count), Command));
                return false;
            }
            if (!IsCorrectArgument(Arguments[0].Text))
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[0].Text), Arguments[0]));
                return false;
            }

            if (IsSPR(Arguments[0].Text) || IsNumber(Arguments[0].Text))
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceMustBeGPR, 1, this.Command), Arguments[0]));
                return false;
            }

            if (IsRegister(Arguments[0].Text))
            {
                m_DestinationArgument = StrToRegister(Arguments[0].Text);
            }
            else
            {
                m_DestinationArgument = StrToUint(Arguments[0].Text);
                m_CommandCode |= (uint)ImmediateOperationFlags.DestinationIsImmediate;
            }

            if (!IsCorrectArgument(Arguments[1].Text))
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[1].Text), Arguments[1]));
                return false;
            }

            // A register source is accepted without a zero check, since the register's contents
            // are not known at compile time.
            if (IsRegister(Arguments[1].Text))
            {
                m_SourceArgument = StrToRegister(Arguments[1].Text);
            }
            else
            {
                m_SourceArgument = StrToUint(Arguments[1].Text);
                // An immediate step of 0 is rejected with ceSmallValue labelled "Step". For
                // example, a literal 0 fails here, while a literal 5 sets SourceIsImmediate and
                // the parse succeeds.
                if (m_SourceArgument == 0)
                {
                    errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceSmallValue, "Step"), Arguments[1]));
                    return false;
                }

                m_CommandCode |= (uint)ImmediateOperationFlags.SourceIsImmediate;
            }
            return true;            
        }
    }
    

    /// <summary>
    /// The bitwise and shift commands use the inherited ncSetGroup operand rules.
    /// </summary>
    class ncAnd : ncSetGroup
    {
    }

    class ncOr : ncSetGroup
    {
    }

    class ncXor : ncSetGroup
    {
    }

    class ncBitSet : ncSetGroup
    {
    }

    class ncBitClear : ncSetGroup
    {
    }

    class ncShiftLeft : ncSetGroup
    {
    }

    class ncShiftRight : ncSetGroup
    {
    }

}
