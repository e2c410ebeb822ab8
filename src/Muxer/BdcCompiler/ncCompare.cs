using System;
using System.Collections.Generic;
using System.Linq;

namespace Muxer.BdcCompiler
{
    /// <summary>
    /// A compare command, written either with its keyword ("EQ GPR0 5") or as
    /// "if &lt;operand&gt; &lt;symbol&gt; &lt;operand&gt;".
    /// </summary>
    abstract class ncCompare : HDMVCommand
    {
        protected abstract string GetCompareSymbol();

        /// <summary>
        /// Parses "if &lt;operand&gt; &lt;symbol&gt; &lt;operand&gt;" into the comparison of that symbol, or
        /// returns null after adding one CompileError.
        /// </summary>
        internal static HDMVCommand ParseIf(StringToken Command, List<StringToken> Arguments, List<HDMVCompiler.CompileError> errors, Dictionary<string, int> labels)
        {
            if (Arguments.Count != 3)
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceIncorrectCountOfArguments, Command.Text, 3, Arguments.Count), Command));
                return null;
            }

            var compare = HDMVCommandsAndCodes.Types
                .Where(t => t.IsSubclassOf(typeof(ncCompare)))
                .Select(t => (ncCompare)Activator.CreateInstance(t))
                .FirstOrDefault(c => c.GetCompareSymbol() == Arguments[1].Text);

            if (compare == null)
            {
                errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceWrongArgument, Arguments[1].Text), Arguments[1]));
                return null;
            }

            if (!compare.Parse(Command, new List<StringToken> { Arguments[0], Arguments[2] }, errors, labels))
                return null;

            return compare;
        }
    }
}
