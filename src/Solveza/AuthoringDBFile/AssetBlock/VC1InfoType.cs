/*
 * A public-field data holder with no logic; because the constructor is empty, every field starts
 * at zero or false.
 */
namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class VC1InfoType
	{
		public int Profile;

		public int Level;

		public bool LongEPS;

		public int AspectRatio;

		public int MaxCodecHeight;

		public int MaxCodecWidth;

		public int FrameRateNR;

		public int FrameRateDR;

		public bool Interlace;

		public long BufferSize;

		public VC1InfoType()
		{
		}
	}
}
