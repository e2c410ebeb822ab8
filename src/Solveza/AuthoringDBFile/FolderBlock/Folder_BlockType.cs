/*
 * Bundles four editor and stream records, each nested by value and written as a child element.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.FolderBlock
{
    public struct Folder_BlockType {
        public DataEditorType DataEditor;
        public StreamEditorType StreamEditor;
        public StreamClipType StreamClip;
        public StreamSequenceKeyType StreamSequenceKey;
    }
}
