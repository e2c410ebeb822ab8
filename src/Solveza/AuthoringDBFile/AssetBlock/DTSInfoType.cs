/*
 * Core stream parameters held in public fields; the nested DTSHDInfo record stays null unless a
 * caller assigns one.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class DTSInfoType
	{
		public int NumberOfPCMSampleBlocks;
		public int ChannelArrangement;
		public int LowFrequencyEffectsFlag;
		public bool IsUsedCoreEXTAudio;
		public int CoreEXTAudioType;
		public int CoreEXTChannelArrangement;
		public int CoreEXTSamplingFrequency;
		public DTSHDInfoType DTSHDInfo;
		public DTSInfoType() 
		{
		}
	}
}
