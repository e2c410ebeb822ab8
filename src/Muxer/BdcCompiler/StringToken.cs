namespace Muxer.BdcCompiler
{
    /// <summary>
    /// One word of the source with where it starts: line and column from 0, and the character
    /// position in the whole text.
    /// </summary>
    public class StringToken
    {
        public StringToken(string text, int line, int column, int position)
        {
            Text = text;
            Line = line;
            Column = column;
            Position = position;
        }

        public string Text { get; private set; }
        public int Line { get; private set; }
        public int Column { get; private set; }
        public int Position { get; private set; }
    }
}
