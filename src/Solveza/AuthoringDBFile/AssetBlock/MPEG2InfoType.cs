/*
 * A public-field data holder; its constructor leaves every field at zero or false.
 */
namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class MPEG2InfoType
	{
		public int ProfileAndLevel;

		public int VBVBufferSize;

		public bool bProgressiveSequence;

		public bool LocalHeader;

		public MPEG2InfoType()
		{
		}
	}
}
