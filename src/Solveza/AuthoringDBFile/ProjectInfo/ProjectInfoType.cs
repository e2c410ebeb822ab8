/*
 * Project-wide settings: names, paths and IDs as strings, graphics parameters for IG, PG and text
 * subtitles, and two buffer auto-update flags.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.ProjectInfo
{
    public struct GraphParamInfoType {
        public int HorizontalSize;
        public int VerticalSize;
        public int VideoFrameRate;
        public int ProgressiveInterlace;
    }

    public struct ProjectInfoType {
        /// <summary>
        /// Version, disc number, organization and disc IDs are strings, so no numeric format is
        /// enforced.
        /// </summary>
        public string ApplicationVersion;
        public string BDROMVersion;
        public string ProjectName;
        public string DiscTitleName;
        public string ContentsOwner;
        public string DiscNumber;
        public string ManufacturerName;
        public string AuthorName;
        public string OutputPath;
        public string EncodePath;
        public string SimulatePath;
        public string OrganizationID;
        public string DiscID;
        /// <summary>
        /// IG and PG share GraphParamInfoType; text subtitles use TextGraphParamInfoType, which
        /// adds a character code.
        /// </summary>
        public GraphParamInfoType IgGraphParamInfo;
        public GraphParamInfoType PgGraphParamInfo;
        public TextGraphParamInfoType TextSTGraphParamInfo;
        public string LanguageCode;
        public bool IsAutoUpdateIGBufferSize;
        public bool IsAutoUpdatePGBufferSize;
    }

    public struct TextGraphParamInfoType {
        public int HorizontalSize;
        public int VerticalSize;
        public int VideoFrameRate;
        public int ProgressiveInterlace;
        public int TextSTCharactorCode;
    }
}
