using System;
using System.IO;
using System.Windows.Forms;

namespace Demuxer.GraphicStream
{
    /// <summary>
    /// Common header of every graphics segment: the type byte and the payload length that follows.
    /// </summary>
    public struct SegmentDescriptor
    {
        public Byte Type;
        /// <summary>
        /// Size of the segment payload in bytes; the type byte and the length field itself are not
        /// counted.
        /// </summary>
        public int Length;
    }

    public struct VideoDescriptor
    {
        public int Width;
        public int Height;
        /// <summary>
        /// Stored as the one-byte code from the video descriptor, not as frames per second.
        /// </summary>
        public byte FrameRate;
    }

    public struct Effect
    {
        public int effect_duration;
        public byte palette_id_ref;
        /// <summary>
        /// Objects should hold this many entries.
        /// </summary>
        public Byte number_of_composition_objects;
        public CompositionObject[] Objects;
    }

    public struct Effects
    {
        /// <summary>
        /// Windows should hold number_of_windows entries and Effcts number_of_effects entries.
        /// </summary>
        public Byte number_of_windows;
        public WindowDesc[] Windows;
        public Byte number_of_effects;
        public Effect[] Effcts;
    }

    public struct WindowDesc
    {
        public Byte ID;
        public int HorisontalPos;
        public int VerticalPos;
        public int Width;
        public int Height;
    }

    public struct CompositionDescriptor
    {
        public int Number;
        public Byte State;
    }

    public struct CompositionObject
    {
        public int ObjectIdRef;        //object_id_ref: (16 bits) indicates the object that is used for this rectangular region
        public Byte WindowIdRef;        //window_id_ref: (8 bits) identifies the window in which this object is displayed
        /// <summary>
        /// Stored in a whole byte even though only one bit is used; any non-zero value counts as
        /// set.
        /// </summary>
        public Byte ObjectCroppedFlag;            //object_ cropped_flag: (1 bit) indicates whether the object is cropped within this window
        /// <summary>
        /// Stored in a whole byte, like the cropped flag, though only one bit of the stream is
        /// used.
        /// </summary>
        public Byte ForcedOnFlag;
        public int ObjectHorisontalPos;//object_ horizontal_position: (16 bits) horizontal position of the top left pixel of this object on the screen; the origin is at the top left corner
        public int ObjectVerticalPos;    //object_ vertical_position: (16 bits) vertical position of the top left pixel of this object on the screen ; the origin is at the top left corner
        public int CroppingHorisontalPos;//cropping_ horizontal_position: (16 bits) horizontal position of the top left pixel within the cropped area; the origin is at the top left corner of the window
        public int CroppingVerticalPos;    //cropping_ vertical_position: (16 bits) vertical position of the top left pixel within the cropped area; the origin is at the top left corner of the window
        /// <summary>
        /// A width of zero means an empty rectangle, so nothing of the object is shown.
        /// </summary>
        public int CroppingWidth;     //cropping_width: (16 bits) horizontal width of a cropping area that can either be displayed raw or cropped; the origin is at the top left corner of the window; 0x0000: empty rectangle
        /// <summary>
        /// A height of zero also gives an empty rectangle.
        /// </summary>
        public int CroppingHeight;         //cropping_height: (16 bits) vertical height of a cropping area that can either be displayed raw or cropped; the origin is at the top left corner of the window; 0x0000: empty rectangle
    }

    public struct SequenceDescriptor
    {
        /// <summary>
        /// First and last flags mark where an object or composition that spans several segments
        /// starts and ends.
        /// </summary>
        public Byte FirstFlag;
        public Byte LastFlag;
    }

    public struct ObjectData
    {
        /// <summary>
        /// A long, so the length of object data that spans several segments can be summed without
        /// overflow.
        /// </summary>
        public long DataLength;
        public int ObjectWidth;
        public int ObjectHeight;
    }

    public struct PaletteEntry
    {
        public Byte ID;
        public Byte Y;
        public Byte Cr;
        public Byte Cb;
        /// <summary>
        /// Transparency of the entry; each entry maps the ID used in object pixels to a YCrCb
        /// colour.
        /// </summary>
        public Byte T;
    }

    public struct WindowSegment
    {
        /// <summary>
        /// Declared here as 16 bits, while the segment_descriptor() of the other segment records is
        /// noted as 24 bits; the width depends on how the reader fills this field.
        /// </summary>
        public SegmentDescriptor Descriptor;                                                      //segment_descriptor() | 16 bits
        public Byte WindowNumber;                                                            //number_of_windows   |  8 bits
        /// <summary>
        /// Windows is sized from WindowNumber; keep the two in step when building or editing a
        /// segment.
        /// </summary>
        public WindowDesc[] Windows;//composition_object()[number_of_windows]
    }

    public struct PresentationSegment
    {
        public SegmentDescriptor Descriptor;                                                      //segment_descriptor() | 24 bits
        public VideoDescriptor Video;                                                             //video_descriptor()   | 48 bits
        public CompositionDescriptor Composition;                                                 //composition_state()      | 24 bits: This field is fixed for all picture data segment related to one event entry and acquisition point
        public Byte PaletteUpdate;                                                            //palette_update_id_ref  |  8 bits
        public Byte PalettID;                                                                 //palette_id_ref         |  8 bits
        /// <summary>
        /// Objects should hold exactly this many entries; a count of zero leaves Objects empty
        /// rather than null only if the reader allocates it.
        /// </summary>
        public Byte ObjectNumber;                                                             //number_of_composition_objects[1]        |  8 bits: The value zero is valid and forces the screen to be filled with the background colour selected in the IG stream  
        public CompositionObject[] Objects;//composition_object()[number_of_composition_objects]
    }

    public struct ObjectSegment
    {
        public SegmentDescriptor Descriptor;                                                      //segment_descriptor() | 24 bits
        public int ObjectID;                                                                        //object_id           | 16 bits
        public Byte VersionNumber;                                                            //object_version_number     |  8 bits
        public SequenceDescriptor SeqDesc;                                                        //Flags(last_in_sequence_flag) | 8 bits
        public ObjectData Data;
    }

    public struct PaletteSegment
    {
        public SegmentDescriptor Descriptor;                                                      //segment_descriptor() | 24 bits
        public Byte PaletteID;                                                                   //palette_id    |  8 bits
        public Byte PaletteVersion;                                                                 //palette_version_number     |  8 bits
        /// <summary>
        /// The palette_id and version are read before the entries, so the entries follow them in
        /// the segment.
        /// </summary>
        public PaletteEntry[] Entrys;
        /// <summary>
        /// Name of an XML file tied to this palette.
        /// </summary>
        public String XMLFileName;
    }

    public struct GSSegment
    {
        /// <summary>
        /// Segment type byte; Length and FilePos locate its payload.
        /// </summary>
        public Byte ID;
        public int Length;
        /// <summary>
        /// Offset of the segment in the source file, so the payload can be read again later without
        /// holding it in memory; Int64 allows files over 2 GB.
        /// </summary>
        public Int64 FilePos;
    }

    public struct InteractiveSegment
    {
        public SegmentDescriptor Descriptor;                                                      //segment_descriptor() | 24 bits
        public VideoDescriptor Video;                                                             //video_descriptor()   | 48 bits
        /// <summary>
        /// Noted as 3 bits here but 24 bits in PresentationSegment; both share
        /// CompositionDescriptor, so the note counts bits read from the stream, not the field size.
        /// </summary>
        public CompositionDescriptor Composition;                                                 //composition_state()   | 3 bits
        public SequenceDescriptor SeqDesc;                                                        //Flags(last_in_sequence_flag) | 8 bits
        /// <summary>
        /// Raw composition bytes as read; InterData holds the parsed form, so changes to one are
        /// not carried into the other.
        /// </summary>
        public byte[] Data;
        public InteractiveComposition InterData;
    }

    public struct ObjectInfo
    {
        public int ID;
        /// <summary>
        /// Name of the file holding this object's picture; Width and Height give its size in
        /// pixels.
        /// </summary>
        public string FileName;
        public int Width;
        public int Height;
    }

    public struct BOG
    {
        public int default_valid_button_id_ref;
        /// <summary>
        /// Buttons should hold this many entries.
        /// </summary>
        public byte number_of_buttons;
        public Button[] Buttons;
    }

    public struct Button
    {
        public int button_id;
        public int button_numeric_select_value;
        public Byte auto_action_flag;
        public int button_horisontal_position;
        public int button_vertical_position;
        public int upper_button_id_ref;
        public int lower_button_id_ref;
        public int left_button_id_ref;
        public int right_button_id_ref;//will wrap around
        public int normal_start_object_id_ref;//start position of navigation button animation
        public int normal_end_object_id_ref;//stop position of navigation button animation
        public Byte normal_repeat_flag;
        public Byte selected_state_sound_id_ref;
        public int selected_start_object_id_ref;
        public int selected_end_object_id_ref;
        public Byte selected_repeat_flag;
        public Byte activated_state_sound_id_ref;
        public int activated_start_object_id_ref;
        public int activated_end_object_id_ref;
        /// <summary>
        /// Commands should hold this many entries.
        /// </summary>
        public int number_of_nav_commands;
        public Command[] Commands;
    }

    public struct Page
    {
        public byte ID;//page_id
        public byte VersionNumber;//page_version_number
        public UOPTable UO_mask_table;
        public Byte in_effects_number_of_pages;
        /// <summary>
        /// In_Effects_Pages should hold in_effects_number_of_pages entries.
        /// </summary>
        public Effects[] In_Effects_Pages;        //in_effects( )
        public Byte out_effects_number_of_pages;
        /// <summary>
        /// Out_Effects_Pages should hold out_effects_number_of_pages entries.
        /// </summary>
        public Effects[] Out_Effects_Pages;       //out_effects( )
        public byte animation_frame_rate_code;
        public int default_selected_button_id_ref;
        public int default_activated_button_id_ref;
        public Byte pip_pg_textST_ID;              //palette_id_ref: (8 bits) indicates the YCbCr mapping table to activate 
        public Byte number_of_BOGs;
        /// <summary>
        /// All_BOGs should hold number_of_BOGs entries.
        /// </summary>
        public BOG[] All_BOGs;                //button_overlap_group( ) 
    }

    public struct InteractiveComposition
    {
        /// <summary>
        /// The 24-bit length fits in int with room to spare; it is kept apart from
        /// Descriptor.Length because the composition can run across segments.
        /// </summary>
        public int interactive_composition_length;                                      //interactive_composition_length | 24 bits
        public Byte stream_model;                                                             //stream_model     |  1 bit:          1b: Multiplexed Stream
        public Byte user_interface_model;                                                     // user_interface_model  |  1 bit
        /// <summary>
        /// A 33-bit PTS does not fit in int, so Int64 is needed; truncating it to 32 bits would
        /// wrap large time stamps.
        /// </summary>
        public Int64 composition_time_out_pts;                                                 //composition_time_out_pts           | 33 bits
        /// <summary>
        /// Also 33 bits, so it is kept in Int64 for the same reason as composition_time_out_pts.
        /// </summary>
        public Int64 selection_time_out_pts;                                                    //selection_time_out_pts             | 33 bits
        public int user_time_out_duration;                                             //user_time_out_duration    | 24 bits
        /// <summary>
        /// Pages should hold number_of_pages entries.
        /// </summary>
        public Byte number_of_pages;                                                    //number_of_pages  |  8 bits
        public Page[] Pages;
    }

    public struct UOPTable
    {
        public Byte chapter_search;
        public Byte time_search;
        public Byte skip_to_next_point;
        public Byte skip_back_to_previous_point;
        public Byte stop;
        public Byte pause_on;
        public Byte still_off;
        public Byte forward_play;
        public Byte backward_play;
        public Byte resume;
        public Byte move_up_selected_button;
        public Byte move_down_selected_button;
        public Byte move_left_selected_button;
        public Byte move_right_selected_button;
        public Byte select_button;
        public Byte activate_button;
        public Byte select_button_and_activate;
        public Byte primary_audio_stream_number_change;
        public Byte angle_number_change;
        public Byte popup_on;
        /// <summary>
        /// Name kept as popup_of; code that uses the field refers to it by this spelling.
        /// </summary>
        public Byte popup_of;
        public Byte PG_textST_enable_disable;
        public Byte PG_textST_stream_number_change;
        public Byte secondary_video_enable_disable;
        public Byte secondary_video_stream_number_change;
        public Byte secondary_audio_enable_disable;
        public Byte secondary_audio_stream_number_change;
        public Byte PiP_PG_textST_stream_number_change;
        /// <summary>
        /// Raw mask bytes kept beside the named flags; the named fields and this array should
        /// describe the same mask.
        /// </summary>
        public Byte[] UOPs;
    }
}
