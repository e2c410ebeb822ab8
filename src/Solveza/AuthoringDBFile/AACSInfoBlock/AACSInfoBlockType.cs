/*
 * Models an AACS info block for XML serialization. ClipListType gathers clip ids without repeats,
 * and AACSInfoBlockType's constructor fills one content certificate slot, four file sizes, a
 * single CPS unit with its title list and usage settings, and a fixed content id.
 */
using System.Windows.Forms;
using DVDtoBD.Utils;

namespace Solveza.AuthoringDBFile.AACSInfoBlock
{
    public class ClipListType
    {
        /// <summary>
        /// Serialized as one ClipID element per entry, with no wrapping array element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ClipID")]
        public int[] ClipID;

        /// <summary>
        /// Appends clipID only when IsInList reports it absent, so adding 7 twice leaves a single
        /// 7; ClipID is passed by ref so AddToList may replace the array.
        /// </summary>
        public void Add(int clipID)
        {
            if (!ArrayUtils.IsInList(ClipID, clipID))
            {
                ArrayUtils.AddToList(ref ClipID, clipID);
            }
        }
    }

    public class AACSInfoBlockType
    {
        public AACSInfoType AACSInfo;

        public AACSInfoBlockType()
        {
            // Allocates room for one certificate entry, whose contents keep their default values
            // here.
            AACSInfo.ContentCertificateList.ContentCertificate = new ContentCertificateType[1];

            // These four sizes each default to 1024 * 1024 = 1,048,576.
            AACSInfo.ContentRevocationListFileSize  = 1024 * 1024;
            AACSInfo.MediaKeyBlockRoFileSize        = 1024 * 1024;
            AACSInfo.MediaKeyBlockRwFileSize        = 1024 * 1024;
            AACSInfo.SequenceKeyBlockFileSize       = 1024 * 1024;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CpsUnitNo  = 1;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.UpdateFlag = true;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.TitleList = new TitleListType();
            // Two title slots are allocated, but only the first gets a TitleBDID below; the second
            // keeps default values.
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.TitleList.TitleInfo = new TitleInfoType[2];
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.TitleList.TitleInfo[0].TitleBDID = 65535;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CPSUnitUsageFile.BasicCCIForAACS.CCIAndOtherInfoType = 257;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CPSUnitUsageFile.BasicCCIForAACS.CCIAndOtherInfoVersion = 256;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CPSUnitUsageFile.BasicCCIForAACS.CCIAndOtherInfoDataLength = 132;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CPSUnitUsageFile.BasicCCIForAACS.EPN = 1;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CPSUnitUsageFile.BasicCCIForAACS.CCI = 0x000;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CPSUnitUsageFile.BasicCCIForAACS.ImageConstraintToken = 0x1;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.CopyPermissionIndicator        = 0x00;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.EncriptedFlag                  = true;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.RetentionMoveMode              = 1;
            AACSInfo.CPSUnitInfoList.CPSUnitInfo.RetentionState                 = 7;
            AACSInfo.ContentID                      = "DVD-TO-BD-2-JAPAN";
            AACSInfo.IsCreateManagedCopyManifestFile = true;
        }
    }
}
