/*
 * A public-field data holder with no logic, whose two descriptor objects stay null until a caller
 * assigns them.
 */
namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class MPEG4AVCInfoType
	{
		public int ProfileIdc;

		public int LevelIdc;

		public bool FrameMbsOnlyFlag;

		public bool LongGOP;

		public bool IsContain3_2PullDown;

		public int Pic_width_in_mbs_minus1;

		public int Pic_height_in_map_units_minus1;

		public int Aspect_ratio_idc;

		public bool Entropy_coding_mode_flag;

		public int Bit_rate_scale;

		public int Cpb_size_scale;

		public long Cpb_size;

		public AVCVideoDescriptorType AVCVideoDescriptor;

		public AVCTimingAndHRDDescriptorType AVCTimingAndHRDDescriptor;

		public MPEG4AVCInfoType()
		{
			// ProfileIdc is the only field given a start value; every other field begins at zero,
			// false or null.
			ProfileIdc = 100;
		}
	}
}
