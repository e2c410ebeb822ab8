/*
 * Declares an empty block class with no fields and only a parameterless constructor.
 */
namespace Solveza.AuthoringDBFile.MetadataSceneInfo
{
    public class MetadataSceneInfoBlock
    {
        public MetadataSceneInfoBlock()
        {
        }
    }
}
