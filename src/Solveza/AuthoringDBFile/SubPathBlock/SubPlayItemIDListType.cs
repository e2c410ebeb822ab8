/*
 * Holds integer references that XmlSerializer writes as repeated SubPlayItemIDRef child elements
 * with no wrapper.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.SubPathBlock
{
	/// <summary>
	/// SubPlayItemIDListType の概要の説明です。
	/// </summary>
	public struct SubPlayItemIDListType
	{
		[XmlElement("SubPlayItemIDRef")] public int[]		SubPlayItemIDRef;
	}
}
