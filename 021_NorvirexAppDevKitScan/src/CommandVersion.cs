namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Member values are explicit codes, not sequential, so new entries must take an unused number
    /// rather than be inserted by position; the older versions run 0x00 to 0x10 and the later ones
    /// start at 0x101.
    /// </summary>
    public enum CommandVersion
    {
        /// <summary>
        /// Unknown is 255, outside both ranges, so a zero value means VERSION_1999 rather than
        /// unknown.
        /// </summary>
        Unknown = 255,
        VERSION_1999 = 0x00,
        VERSION_2000 = 0x01,
        VERSION_2001 = 0x02,
        VERSION_2003 = 0x03,
        VERSION_2005 = 0x04,
        VERSION_2008 = 0x05,
        VERSION_2009 = 0x06,
        VERSION_2010 = 0x07,
        VERSION_2011 = 0x08,
        VERSION_2012 = 0x09,
        VERSION_2013 = 0x0A,
        VERSION_2014 = 0x0B,
        VERSION_2014_2 = 0x0C,    // 2014 (3,4,5th Digit of Serial Number is 125,)
        VERSION_2017 = 0x0D,    //  ex. MFC-J6983CDW
        VERSION_OLD_DL = 0x10,
        DL = 0x101,
        ADS2 = 0x102,
        BHM17 = 0x103,         //  BRHL_MS_2017_V1, BRHL_MM_2017_V1 (for V2 setting, use BHMB17), SPF_MS_2017, SPF_MM_2017
        BHB17 = 0x104,         //  BRHL_B_2017
        BHS17 = 0x105,         //  BRHL_S_2017
        BC4 = 0x106,
        MINI17 = 0x107,
        ELL = 0x108,
        ECL = 0x10A,
        CDS2 = 0x10B,
        MDS3 = 0x10C,
        EC = 0x10D,
        MINI19 = 0x10E,
        BHMB19 = 0x10F,         //  BRHL_MB_2019, SPF_MB_2019, (all multi support duplex)  - This one is new data structure for part of scanner settings. (removed BRHL_MS_2019, SPF_MS_2019 easier management)
        ADS4 = 0x110,
        FCL = 0x111,
        EL = 0x112,
        ELLe = 0x113,
    };
}
