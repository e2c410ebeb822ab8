/*
 * Holds one sub play item's data for XmlSerializer: ID and UpdateFlag are written as XML
 * attributes, the other public fields as child elements, and the three XmlIgnore IDs are not
 * written, so they come back as zero after a round trip.
 */
using System;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.SubPlayItemBlock
{
    public class SubPlayItemType
    {
        [XmlAttribute] public int ID;
        [XmlAttribute] public bool UpdateFlag;

        public string Name;

        public int ParentObjectID;
        public bool is_multi_Clip_entries;
        public int sp_connection_condition;
        public int ref_to_STC_id;
        public int clip_info_id_ref;
        public UInt64 SubPlayItem_IN_time;
        public UInt64 SubPlayItem_OUT_time;
        public int sync_PlayItem_id;
        public UInt64 sync_start_PTS_of_PlayItem;
        public Select_is_multi_Clip_entriesType Select_is_multi_Clip_entries;

        [XmlIgnore] public int PlayListID;
        [XmlIgnore] public int PlayListBDID;
        [XmlIgnore] public int ClipBDID;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when
        /// deserializing.
        /// </summary>
        public SubPlayItemType()
        {
        }
    }
}
