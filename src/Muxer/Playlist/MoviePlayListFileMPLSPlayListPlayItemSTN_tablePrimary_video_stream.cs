/*
 * ComponentModel attaches PropertySorter as this empty subclass's TypeConverter; all its members
 * come from STN_tableLoop.
 */
using System.ComponentModel;

namespace Muxer.Playlist
{
    [TypeConverterAttribute(typeof(Muxer.ObjectEditorAttributes.PropertySorter))]
    public class MoviePlayListFileMPLSPlayListPlayItemSTN_tablePrimary_video_stream : MoviePlayListFileMPLSPlayListPlayItemSTN_tableLoop
    {
    }
}
