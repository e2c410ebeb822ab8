/*
 * Sub-stream parameters plus a SubMLPFilePaths reference, which the empty constructor leaves null.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class MLPStreamInfoType
	{
		public SubMLPFilePathsType SubMLPFilePaths;
		public int SubSamplingFrequencyCode;
		public int SubNumberOfSubStreams;
		public int SubChannelAssignmentCode;
		public MLPStreamInfoType() 
		{
		}
	}
}
