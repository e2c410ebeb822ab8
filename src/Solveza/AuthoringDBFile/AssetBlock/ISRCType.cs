/*
 * An empty class: it declares no fields, and its constructor does nothing.
 */
namespace Solveza.AuthoringDBFile.AssetBlock
{
	public class ISRCType
	{
		public ISRCType()
		{
		}
	}
}
