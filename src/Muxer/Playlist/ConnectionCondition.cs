/*
 * Connection conditions whose numeric values 1, 5 and 6 match their Description strings.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Muxer.Playlist
{
    public enum ConnectionCondition
    {
        [Description("1")]
        cc1 = 1,
        [Description("5")]
        cc5 = 5,
        [Description("6")]
        cc6 = 6
    }
}
