using System.ComponentModel;

namespace Muxer.ObjectEditorAttributes
{
    /// <summary>
    /// Lets the property editor expand the STN table's stream entries.
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
    }
}
