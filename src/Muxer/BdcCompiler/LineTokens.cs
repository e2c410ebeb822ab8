using System;
using System.Collections.Generic;
using System.Linq;

namespace Muxer.BdcCompiler
{
    /// <summary>
    /// The tokens of one command line: its labels, the command and the command's arguments.
    /// </summary>
    internal class LineTokens
    {
        public List<StringToken> Labels = new List<StringToken>();
        public StringToken Command;
        public List<StringToken> Arguments = new List<StringToken>();

        public bool IsEmpty
        {
            get { return Labels.Count == 0 && Command == null && Arguments.Count == 0; }
        }

        /// <summary>
        /// The label of that name, ignoring case as the label table's upper-cased keys do; null if
        /// the line has none.
        /// </summary>
        public StringToken GetLabel(string name)
        {
            return Labels.FirstOrDefault(l => String.Equals(l.Text, name, StringComparison.OrdinalIgnoreCase));
        }

        public override string ToString()
        {
            var words = Labels.Select(l => l.Text + ":").ToList();

            if (Command != null)
                words.Add(Command.Text);
            words.AddRange(Arguments.Select(a => a.Text));

            return String.Join(" ", words);
        }
    }
}
