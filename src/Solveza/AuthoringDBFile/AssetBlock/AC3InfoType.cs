/*
 * Plain data holder of audio stream parameters as public fields; the empty constructor leaves
 * numbers zero, textcode false, and text and the nested records null.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class AC3InfoType
	{
		public int sample_rate_code;
		public int acmod;
		public int bsid;
		public int bit_rate_code;
		public int bsmod;
		public int full_svc;
		public int dsurmod;
		public int lfeon;
		public int langcod;
		public int langcod2;
		public int frame_size_code;
		public int numchannels;
		public int mainid;
		public int asvcflag;
		public bool textcode;
		public string text;
		public MLPStreamInfoType MLPStreamInfo;
		public SubStreamInfoType SubStreamInfo;
		public AC3InfoType() 
		{
		}
	}
}
