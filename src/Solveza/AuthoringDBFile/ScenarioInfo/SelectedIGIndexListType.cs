using System.Xml;
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.ScenarioInfo
{
	/// <summary>
	/// SelectedIGIndexListType の概要の説明です。
	/// </summary>
	public struct SelectedIGIndexListType
	{
		/// <summary>
		/// Each index is written as a repeated SelectedIGIndex element; none present leaves the
		/// array null.
		/// </summary>
		[XmlElement("SelectedIGIndex")] public int[]		SelectedIGIndex;
	}
}
