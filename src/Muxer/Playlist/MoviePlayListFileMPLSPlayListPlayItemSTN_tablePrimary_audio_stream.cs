/*
 * Empty subclass: all its data and behavior come unchanged from the STN_tableLoop base class.
 */
using System.ComponentModel;

namespace Muxer.Playlist
{
    [TypeConverterAttribute(typeof(Muxer.ObjectEditorAttributes.PropertySorter))]
    public class MoviePlayListFileMPLSPlayListPlayItemSTN_tablePrimary_audio_stream : MoviePlayListFileMPLSPlayListPlayItemSTN_tableLoop
    {
    }
}
