/*
 * Adds no members of its own; everything this stream type exposes is inherited from STN_tableLoop.
 */
using System.ComponentModel;

namespace Muxer.Playlist
{
    [TypeConverterAttribute(typeof(Muxer.ObjectEditorAttributes.PropertySorter))]
    public class MoviePlayListFileMPLSPlayListPlayItemSTN_tablePG_textST_stream : MoviePlayListFileMPLSPlayListPlayItemSTN_tableLoop
    {
    }
}
