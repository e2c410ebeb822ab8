/*
 * Declares an empty subclass, so all its properties and behavior come from STN_tableLoop.
 */
using System.ComponentModel;

namespace Muxer.Playlist
{
    [TypeConverterAttribute(typeof(Muxer.ObjectEditorAttributes.PropertySorter))]
    public class MoviePlayListFileMPLSPlayListPlayItemSTN_tableIG_stream : MoviePlayListFileMPLSPlayListPlayItemSTN_tableLoop
    {
    }
}
