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
		// Named by Elravo.ADK (037/048) and not held above
		Ofm_2_10_0 = 282,
		Ofm_2_11_0 = 283,
		Ofm_2_13_0 = 284,
		Ofm_2_14_0 = 285,
		Ofm_2_15_0 = 286,
		Ofm_2_16_0 = 287,
		Ofm_2_17_0 = 288,
		Ofm_2_18_0 = 289,
		Ofm_2_19_0 = 290,
		Ofm_2_1_0 = 291,
		Ofm_2_20_0 = 292,
		Ofm_2_21_0 = 293,
		Ofm_2_22_0 = 294,
		Ofm_2_23_0 = 295,
		Ofm_2_24_0 = 296,
		Ofm_2_25_0 = 297,
		Ofm_2_2_0 = 298,
		Ofm_2_3_0 = 299,
		Ofm_2_4_0 = 300,
		Ofm_2_6_0 = 301,
		Ofm_2_6_5 = 302,
		Ofm_2_7_0 = 303,
		Ofm_2_8_0 = 304,
		Wmcs_1_10_0 = 305,
		Wmcs_1_11_0 = 306,
		Wmcs_1_12_0 = 307,
		Wmcs_1_13_0 = 308,
		Wmcs_1_16_0 = 309,
		Wmcs_1_1_0 = 310,
		Wmcs_1_1_5 = 311,
		Wmcs_1_1_7 = 312,
		Wmcs_1_1_8 = 313,
		Wmcs_1_2_0 = 314,
		Wmcs_1_3_0 = 315,
		Wmcs_1_6_0 = 316,
		Wmcs_1_7_0 = 317,
		Wmcs_1_8_0 = 318,
		Wmcs_1_9_0 = 319,

    }
}
