using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	/// <summary>
	/// PCM wave details. Field names are the XML element names.
	/// </summary>
	public class WaveInfoType
	{
		public int BitsPerSample;
		public int ChannelAssignment;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WaveInfoType() 
		{
		}
	}
}
