namespace Solveza.AuthoringDBFile.FolderBlock
{
    /// <summary>
    /// Nothing reads these folder records, so they carry no fields.
    /// </summary>
    public struct DataEditorType {
    }

    public struct StreamEditorType {
    }

    public struct StreamClipType {
    }

    public struct StreamSequenceKeyType {
    }
}
