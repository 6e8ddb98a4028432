namespace Elravo.Common.Descriptor.Element
{
	public enum ScanCommandVersion
	{
		/// <summary>
		/// Unknown is pinned at 255, so it is not the default; the default value 0 is VERSION_1999.
		/// </summary>
		Unknown = 255,
		VERSION_1999 = 0,
		VERSION_2000 = 1,
		VERSION_2001 = 2,
		VERSION_2003 = 3,
		VERSION_2005 = 4,
		VERSION_2008 = 5,
		VERSION_2009 = 6,
		VERSION_2010 = 7,
		VERSION_2011 = 8,
		VERSION_2012 = 9,
		VERSION_2013 = 10,
		VERSION_2014 = 11,
		VERSION_2014_2 = 12,
		/// <summary>
		/// VERSION_2017 is 13; the values 14 and 15 are skipped before VERSION_OLD_DL at 16.
		/// </summary>
		VERSION_2017 = 13,
		VERSION_OLD_DL = 16,
		/// <summary>
		/// The other members start at 257, above Unknown.
		/// </summary>
		DL = 257,
		ADS2 = 258,
		BHM17 = 259,
		BHB17 = 260,
		BHS17 = 261,
		BC4 = 262,
		MINI17 = 263,
		/// <summary>
		/// ELL is 264; the value 265 is skipped, so ECL is 266.
		/// </summary>
		ELL = 264,
		ECL = 266,
		CDS2 = 267,
		MDS3 = 268,
		EC = 269,
		MINI19 = 270,
		BHMB19 = 271,
		ADS4 = 272,
		FCL = 273,
		EL = 274,
		ELLe = 275,
		CDS3 = 276,
		MINI21 = 277,
		FC = 278,
		ESL = 279,
		BHMS21 = 280,
		Version_1_11 = 281,
		Ads1120 = 282,
		Ads1500P = 283,
		Ads1520P = 284,
		Ads1600P = 285,
		Ads4X00S = 286,
		EllePw = 287,
		FclChampionP = 288,
    }
}
