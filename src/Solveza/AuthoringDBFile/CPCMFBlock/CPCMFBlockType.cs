/*
 * Wraps one CPCMF record whose constructor presets fixed defaults: update flag on, table version,
 * unique ID and region code.
 */
using Solveza.AuthoringDBFile.CPCMFBlock;

namespace Solveza.AuthoringDBFile.CPCMFBlock
{
    public class CPCMFBlockType
    {
        public CPCMFType CPCMF;

        public CPCMFBlockType()
        {
            CPCMF.UpdateFlag = true;
            CPCMF.CptblVer = "00.10";
            CPCMF.UniqueID = "3410CB8B28D9";
            CPCMF.RegionCode = 0x80;
        }
    }
}
