/*
 * Value-type records that XmlSerializer maps to and from the BD-J section of the authoring
 * database. A BDJOEntry nests terminal settings, an entry list, the table of accessible playlists
 * and an application ID list; an ApplicationEntry nests its identifier and descriptor, and the
 * descriptor nests profile and name ID lists. Lists are wrapper structs whose arrays become
 * repeated child elements, and besides nesting, records carry integer ID and ParentObjectID
 * fields.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.BDJavaBlock
{
    public struct AccessiblePlayListType {
        public string PlayListFileName;
    }

    public struct App_Entry {
        public int EntryType;
        public string RefToName;
        public string LanguageCode;
    }

    public struct ApplicationDescriptorType {
        public int DescriptorTag;
        public BDJProfileIDList BDJProfileIDList;
        public int ApplicationPriority;
        public int ApplicationBinding;
        public int Visibility;
        public ApplicationNameIDList ApplicationNameIDList;
        public string ApplicationIconLocator;
        public int ApplicationIconFlags;
        public string BaseDirectory;
        public string ClasspathExtension;
        public string InitialClassName;
    }

    public struct ApplicationEntry {
        /// <summary>
        /// ID is an XML attribute; the identifier and descriptor are nested by value, so copying an
        /// entry copies both.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public ApplicationIdentifierType ApplicationIdentifier;
        public int ApplicationControlCode;
        public int ApplicationType;
        public ApplicationDescriptorType ApplicationDescriptor;
    }

    public struct ApplicationIDListType
    {
        [System.Xml.Serialization.XmlElementAttribute("ApplicationID")]
        public int[] ApplicationID;
    }

    /// <summary>
    /// OrganizationID is a long while ApplicationID is an int, so the two parts have different
    /// ranges.
    /// </summary>
    public struct ApplicationIdentifierType {
        public long OrganizationID;
        public int ApplicationID;
    }

    public struct BDJApplicationNameType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public string ApplicationLanguageCode;
        public string ApplicationName;
    }

    public struct BDJOEntry {
        /// <summary>
        /// ID, BDID and UpdateFlag are attributes of the entry element; the remaining fields,
        /// including the four nested blocks, are child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BDID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public string Name;
        public int ParentObjectID;
        public string FilePath;
        public long FileSize;
        public string FileTime;
        public bool IsVirtual;
        public string TypeIndicator;
        public string VersionNumber;
        /// <summary>
        /// Held as an unsigned 32-bit value, so it can use all 32 bits without going negative.
        /// </summary>
        public uint KeyInterestTable;
        public string FileAccessInfo;
        public TerminalInfo TerminalInfo;
        public EntryList EntryList;
        public TableOfAccessiblePlayLists TableOfAccessiblePlayLists;
        public ApplicationIDListType ApplicationIDList;
    }

    public struct BDJProfileIDList
    {
        /// <summary>
        /// The attribute renames each item to BDJProfileID in XML, although the field is called
        /// ProfileID.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BDJProfileID")]
        public int[] ProfileID;
    }

    public struct BDJProfileType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public int ApplicationProfile;
        public int VersionMajor;
        public int VersionMinor;
        public int VersionMicro;
    }

    public struct EntryList {
        /// <summary>
        /// Each App_Entry is written as a repeated Entry element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        public App_Entry[] Entry;
    }

    public struct JarEntry {
        /// <summary>
        /// ID, BDID, EncodeType and UpdateFlag are attributes; LanguageCode and the file fields are
        /// child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BDID;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EncodeType;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UpdateFlag;
        public string Name;
        public int ParentFolderID;
        public bool IsVirtual;
        public string LanguageCode;
        public string FilePath;
        public long FileSize;
        public string FileTime;
    }

    public struct TableOfAccessiblePlayLists {
        public bool AccessToAllFlag;
        public bool AutostartFirstPlayListFlag;
        /// <summary>
        /// Each accessible playlist is a repeated AccessiblePlayList element holding one
        /// PlayListFileName.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AccessiblePlayList")]
        public AccessiblePlayListType[] AccessiblePlayList;
    }

    public struct TerminalInfo {
        public string DefaultFontFileName;
        public int InitialHAViConfigurationID;
        public bool MenuCallMask;
        public bool TitleSearchMask;
    }
}
