/*
 * Holds dialog regions, serialized as repeated DialogRegion elements, and links the last one to a
 * subtitle.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PGIGTextSTBlock
{
	public class DialogRegion_BlockType
	{
		[XmlElement("DialogRegion")]
		public DialogRegionType[] DialogRegion;
		/// <summary>
		/// A null or empty array leaves everything unchanged.
		/// </summary>
		public void Connect(int regionSubtitleID)
		{
			if(DialogRegion == null)
				return;
			if(DialogRegion.Length == 0)
				return;

			DialogRegion[DialogRegion.Length-1].RegionSubtitleIDRef = regionSubtitleID;
		}
		public DialogRegion_BlockType() 
		{
		}
	}
}
