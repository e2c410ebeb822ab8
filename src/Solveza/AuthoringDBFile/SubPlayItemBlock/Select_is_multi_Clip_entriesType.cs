namespace Solveza.AuthoringDBFile.SubPlayItemBlock
{
    /// <summary>
    /// Nothing reads the multi-clip entries, so the type carries no fields.
    /// </summary>
    public struct Select_is_multi_Clip_entriesType
    {
    }
}
