/*
 * These classes are XML-serialized record shapes for graphics stream authoring: effect sequences,
 * compositions, palettes, button groups and buttons. Each record carries an ID attribute, a name,
 * a parent object ID and a virtual flag, and lists of referenced IDs sit in small wrapper types
 * whose arrays serialize as repeated child elements. Connect methods fill reference fields after
 * construction. Fields marked XmlIgnore hold in-memory bookkeeping such as page, epoch or demuxed
 * button links, which XmlSerializer neither writes nor reads.
 */
using System;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PGIGTextSTBlock
{
    #region EffectSeqType()
    public class EffectSeqType
    {
        [XmlAttribute]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public WindowIDListType WindowIDList;
        public EffectIDListType EffectIDList;
    }
    #endregion

    #region CompositionType()
    public class CompositionType
    {
        [XmlAttribute]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public int ObjectIDRef;
        public int WindowIDRef;
        public bool CroppingFlag;
        public CompositionInfoType CompositionInfo;
        public CroppingType Cropping;
        public bool ForcedOnFlag;
        // services 
        [XmlIgnore]
        public int PageID;

        #region ctor's
        public CompositionType()
        {

        }

        /// <summary>
        /// Only the ID is set here; the parent, object and window references stay zero until
        /// Connect is called.
        /// </summary>
        public CompositionType(int ID)
        {
            this.ID = ID;
        }
        #endregion

        /// <summary>
        /// Stores the display set as parent, the still image as the referenced object and the
        /// window the image is drawn in, taking the arguments as given without checks.
        /// </summary>
        public void Connect(int idDisplaySet, int idStillImage, int idWindow)
        {
            ParentObjectID = idDisplaySet;
            ObjectIDRef = idStillImage;
            WindowIDRef = idWindow;
        }
    }
    #endregion

    #region IGPGPaletteType()
    public class IGPGPaletteType
    {
        [XmlAttribute]
        public int ID;
        [XmlAttribute]
        public int DataType;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public int PaletteID;
        public int PaletteVersionNumber;
        public string PalettesValue;
        // services 
        [XmlIgnore]
        public int EpochID;

        #region ctor's
        public IGPGPaletteType()
        {

        }

        public IGPGPaletteType(int ID)
        {
            // The parameterless constructor, which XmlSerializer uses on load, leaves DataType at
            // zero; only this constructor assigns the fixed value that is written as an attribute.
            DataType = 25;
            this.ID = ID;
        }
        #endregion

        public void Connect(int idDisplaySet)
        {
            ParentObjectID = idDisplaySet;
        }
    }
    #endregion

    #region ButtonIDListType
    public class ButtonIDListType
    {
        /// <summary>
        /// XmlElement on an array writes each ID as a sibling ButtonIDRef element, with no
        /// enclosing array element.
        /// </summary>
        [XmlElement("ButtonIDRef")]
        public Int32[] ButtonIDRef;
    }

    #endregion
    #region BOGType
    public class BOGType
    {
        [XmlAttribute]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public int DefaultValidButtonIDRef;
        public ButtonIDListType ButtonIDList;
    }


    #endregion

    #region ObjectDataIDListType
    public class ObjectDataIDListType
    {
        [XmlElement("ObjectDataIDRef")]
        public Int32[] ObjectDataIDRef;
    }

    #endregion
    #region StateInfoType
    public class StateInfoType
    {
        [XmlElement("SoundIDRef")]
        public Int32[] SoundIDRef;
        public ObjectDataIDListType ObjectDataIDList;

        /// <summary>
        /// Creates the list wrapper and an empty array on first use, then appends the ID only when
        /// IsInList does not report it, so calling Add(7) twice is meant to leave a single 7.
        /// </summary>
        public void Add(int objectID)
        {
            if (ObjectDataIDList == null)
            {
                ObjectDataIDList = new ObjectDataIDListType();
            }

            if (null == ObjectDataIDList.ObjectDataIDRef)
            {
                ObjectDataIDList.ObjectDataIDRef = new int[0];
            }

            if (false == DVDtoBD.Utils.ArrayUtils.IsInList(ObjectDataIDList.ObjectDataIDRef, objectID))
            {
                DVDtoBD.Utils.ArrayUtils.AddToList(ref ObjectDataIDList.ObjectDataIDRef, objectID);
            }
        }

        /// <summary>
        /// Replaces any existing sound references with this one ID rather than appending, unlike
        /// Add.
        /// </summary>
        public void AddSoundIDRef(int soundID)
        {
            SoundIDRef = new int[] { soundID };
        }
    }
    #endregion
    #region StateInfoRepeatType
    public class StateInfoRepeatType : StateInfoType
    {
        public int RepeatFlag;
    }
    #endregion
    #region ButtonType
    public class ButtonType
    {
        [XmlAttribute]
        public int ID;
        public string Name;
        public int ParentObjectID;
        public bool IsVirtual;
        public int ButtonID;
        public int NumericSelectValue;
        public int AutoActionFlag;
        public ButtonPositionType ButtonPosition;
        public NeighborInfoType NeighborInfo;
        /// <summary>
        /// Normal and selected states use the subtype that adds RepeatFlag, while the activated
        /// state uses the base type without it.
        /// </summary>
        public StateInfoRepeatType NormalStateInfo;
        public StateInfoRepeatType SelectedStateInfo;
        public StateInfoType ActivatedStateInfo;
        public int NavigationCommandsIDRef;
        // services 
        [XmlIgnore]
        public Demuxer.GraphicStream.Button Button;
        [XmlIgnore]
        public bool AlreadySeted;
        [XmlIgnore]
        public int PageID;
    }
    #endregion
}
