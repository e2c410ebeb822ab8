/*
 * Value-type records for disc layout: directory trees, file entries, interleave groups, layer
 * information and the volume ID. Directory trees start from a list of Dir_entry elements, and each
 * Dir_entry nests further content under the same element name.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.LayoutBlock
{
    public struct BindingUnit_dir_struct_type {
        [System.Xml.Serialization.XmlElementAttribute("Dir_entry")]
        public Dir_entry[] Dirs;
    }

    public struct Dir_entry
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Dir_ID;
        /// <summary>
        /// Written under the element name Dir_entry, the same name the directory lists use, so
        /// nested content appears as Dir_entry inside Dir_entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Dir_entry")]
        public DirEntryArray DirE;
    }

    public struct File_entry {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int File_ID;
        public string Filename;
        public string BindingUnitName;
        public string Sourcepath;
        public bool is_dir;
        public bool is_user;
        public bool is_disc;
    }

    public struct Interleave_grouping_struct_type {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public Sequence_unit_type Sequence_unit;
    }

    public struct Layer_Info_type {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public long Layer_max_size;
        public int number_of_layer;
        public Layer_break_type Layer_break;
        public Metadata_Mirror_type Metadata_Mirror;
        public int DiscType;
    }

    public struct Layer_break_type {
        /// <summary>
        /// Positions and the tolerance are longs; nothing here checks them against each other or
        /// against Is_LayerBreak_PTS.
        /// </summary>
        public int break_before_File_ID;
        public bool Is_LayerBreak_PTS;
        public long Layer_break_PTS;
        public long stc_ID;
        public long Layer_break_PTS_Tolerance;
    }

    public struct Metadata_Mirror_type {
        public int mirror_before_File_ID;
    }

    public struct Sequence_unit_type {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Group_ID;
        /// <summary>
        /// Each file ID is written as a repeated File_ID element, while the field itself is named
        /// FileID.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("File_ID")]
        public int[] FileID;
    }

    public struct VirtualPackage_dir_struct_type {
        /// <summary>
        /// Same directory list as the binding unit structure, plus an UpdateFlag attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        [System.Xml.Serialization.XmlElementAttribute("Dir_entry")]
        public Dir_entry[] Dirs;
    }

    public struct VolumeInfoType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public string Volume_ID;
    }
}
