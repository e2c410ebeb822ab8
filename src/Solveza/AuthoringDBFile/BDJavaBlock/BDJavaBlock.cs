/*
 * XmlSerializer holder types: each XmlElement array is written as repeated sibling elements with
 * that name and no wrapper element. Only JarBlock gives its array a starting value.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace Solveza.AuthoringDBFile.BDJavaBlock
{
/// <summary>
/// XMLファイル設定
/// </summary>
	public class JarBlock
	{
		[XmlElement("Jar")]
		public JarEntry[] Jar;
		public JarBlock()
		{
			// Readers of a new JarBlock see zero entries rather than null.
			Jar = new JarEntry[0];
		}
	}

	public class ApplicationNameIDList
	{
		[XmlElement("ApplicationNameID")]
		public int[] ApplicationNameID;
	}
	
	/// <summary>
	/// AuthoringDBBlockファイル設定
	/// </summary>
	public class BDJApplicationBlock
	{
		[XmlElement("Application")]
		public ApplicationEntry[] Application;
	}

	public class BDJProfileBlock
	{
		[XmlElement("BDJProfile")]
		public BDJProfileType[] BDJProfile;
	}

	public class BDJApplicationNameBlock
	{
		[XmlElement("BDJApplicationName")]
		public BDJApplicationNameType[] BDJApplicationName;
	}
}
