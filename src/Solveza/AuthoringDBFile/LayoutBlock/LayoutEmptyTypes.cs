namespace Solveza.AuthoringDBFile.LayoutBlock
{
    /// <summary>
    /// Nothing reads these sections, so they carry no fields and are written as empty elements.
    /// </summary>
    public struct Index_Title_Contents_type {
    }

    public struct Progressive_PlayList_type {
    }
}
