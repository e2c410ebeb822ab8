/*
 * Declares named frame-rate codes and a four-part time code struct, with no conversion logic.
 */
using System.Xml.Serialization;

namespace TimeUtils2
{
	/// <summary>
	/// TCFrameMode の概要の説明です。
	/// </summary>
	public enum TCFrameMode
	{
		TC_Rate_100		= 99,
		TC_Rate_120		= 119,
		TC_Rate_23_976	= 279,
		TC_Rate_23_976_Actual = 8215,
		TC_Rate_24		= 23,
		TC_Rate_25		= 24,
		TC_Rate_250		= 249,
		TC_Rate_29_97	= 29,
		TC_Rate_29_97_Actual = 8221,
		TC_Rate_29_97DF = 285,
		/// <summary>
		/// Has the same value, 29, as TC_Rate_29_97, so the two names compare equal. The same holds
		/// for the 59_94 pair.
		/// </summary>
		TC_Rate_29_97NDF = 29,
		TC_Rate_30		= 4125,
		TC_Rate_47_952	= 47,
		TC_Rate_48		= 303,
		TC_Rate_50		= 49,
		TC_Rate_59_94	= 59,
		TC_Rate_59_94_Actual = 8251,
		TC_Rate_59_94DF = 315,
		TC_Rate_59_94NDF = 59,
		TC_Rate_60		= 4155,
		TC_Rate_Unknown = -1
	};

	/// <summary>
	/// TimeCode の概要の説明です。
	/// </summary>
	public struct TimeCode
	{
		/// <summary>
		/// These are independent ints with nothing here that bounds their ranges.
		/// </summary>
		public int Hours;
		public int Minutes;
		public int Seconds;
		public int Frames;
	}
}
