/*
 * Playlist settings plus two ID lists whose items are repeated PlayItem_id_ref and PL_Mark_id_ref
 * elements.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PlayListBlock
{
    public struct AppInfoPlayListType {
        /// <summary>
        /// Playback type and count are ints; the UO mask table is referenced by ID.
        /// </summary>
        public int PlayList_playback_type;
        public int playback_count;
        public int UO_mask_table_id_ref;
        public bool PlayList_random_access_flag;
        public bool PlayList_audio_mix_app_flag;
        public bool PlayList_lossless_may_bypass_mixer_flag;
    }

    public struct PlayItemIDListType {
        [System.Xml.Serialization.XmlElementAttribute("PlayItem_id_ref")]
        public int[] PlayItem_id_ref;
    }

    public struct PlayListMarkIDListType {
        [System.Xml.Serialization.XmlElementAttribute("PL_Mark_id_ref")]
        public int[] PL_Mark_id_ref;
    }
}
