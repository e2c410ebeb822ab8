/*
 * FirstPlayback and TopMenu records share one layout: ID, BDID and UpdateFlag as attributes, then
 * object type, HDMV and BD-J playback types and an object ID reference as child elements.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.IndexBlock
{
    public struct FirstPlaybackType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BDID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public int FirstPlayback_object_type;
        public int HDMV_Title_playback_type;
        public int FirstPlayback_obj_id_ref;
        /// <summary>
        /// C# names cannot contain a hyphen, so ElementName maps this field to the hyphenated XML
        /// element; if that string changed, elements written under the old name would no longer be
        /// read into this field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BD-J_Title_playback_type")]
        public int BD_J_Title_playback_type;
    }

    public struct TopMenuType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BDID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public int TopMenu_object_type;
        public int HDMV_Title_playback_type;
        public int TopMenu_obj_id_ref;
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BD-J_Title_playback_type")]
        public int BD_J_Title_playback_type;
    }
}
