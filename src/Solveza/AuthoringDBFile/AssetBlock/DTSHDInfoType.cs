/*
 * Extension stream parameters kept as public fields, which default to zero until set.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class DTSHDInfoType
	{
		public uint ExSamplingFrequency;
		public int ExNumberOfChannels;
		public int ExChannelArrangement;
		public int ExtensionAssignment1;
		public int ExtensionAssignment2;
		public DTSHDInfoType() 
		{
		}
	}
}
