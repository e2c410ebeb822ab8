/*
 * Three integer parameters held as public fields, each zero by default.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class SubStreamInfoType
	{
		public int SubFrameSize;
		public int SubAcmod;
		public int SubChannelMap;
		public SubStreamInfoType() 
		{
		}
	}
}
