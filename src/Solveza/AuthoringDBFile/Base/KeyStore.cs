namespace Solveza.AuthoringDBFile.Base
{
    /// <summary>
    /// Stand-in. The program keeps some of its strings hidden behind numbers (the volume ID and
    /// the BD-ROM file names of the default layout). Those strings are not part of this code and
    /// are not decoded or guessed here, so this stand-in gives each key back as its decimal text.
    /// </summary>
    public static class KeyStore
    {
        public static string 値取得(int key)
        {
            return key.ToString();
        }
    }
}
