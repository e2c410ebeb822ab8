/*
 * Two integer parameters as public fields, both zero by default.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class WaveInfoType
	{
		public int BitsPerSample;
		public int ChannelAssignment;
		public WaveInfoType() 
		{
		}
	}
}
