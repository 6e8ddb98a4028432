namespace Norvirex.AppDevKit.Scan
{
    public enum COMMANDVERSION
    {
        /// <summary>
        /// Values 0 to 13 are contiguous and cover the dated command versions.
        /// </summary>
        CommandVersion_1999 = 0,        /* V.1999 */
        CommandVersion_2000 = 1,        /* V.2000 */
        CommandVersion_2001 = 2,        /* V.2001 */
        CommandVersion_2003 = 3,        /* V.2003 */
        CommandVersion_2005 = 4,        /* V.2005 */
        CommandVersion_2008 = 5,        /* V.2008 */
        CommandVersion_2009 = 6,        /* V.2009 */
        CommandVersion_2010 = 7,        /* V.2010 */
        CommandVersion_2011 = 8,        /* V.2011 */
        CommandVersion_2012 = 9,        /* V.2012 */
        /// <summary>
        /// This value is reserved but still occupies 10, so the numbering stays aligned with the
        /// native side.
        /// </summary>
        CommandVersion_2013 = 10,       /* V.2013 - Reserved */
        CommandVersion_2014 = 11,       /* V.2014 */
        CommandVersion_2014_2 = 12,     /* V.2014-2 - include ADF 2nd version. */
        CommandVersion_2017 = 13,       /* V.2017 Accelerated Scanning */
        /// <summary>
        /// There is a gap after 13, so values 14 and 15 have no member here.
        /// </summary>
        CommandVersion_OLD_DL = 16,     /* V.OLD_DL */
        /// <summary>
        /// Newer families start at 257 and run mostly contiguous from there.
        /// </summary>
        CommandVersion_DL = 257,         /* V.DL */
        CommandVersion_ADS2 = 258,       /* V.ADS2nd */
        CommandVersion_BHM17 = 259,      /* V.BHM17 DL */
        CommandVersion_BHB17 = 260,      /* V.BHB17 DL BASIC */
        CommandVersion_BHS17 = 261,      /* V.BHS17 DL Standard */
        CommandVersion_BC4 = 262,        /* V.BC4 */
        CommandVersion_MINI17 = 263,     /* V.MINI17 DL Monochrome */
        /// <summary>
        /// 265 is skipped, so casting 265 yields an unnamed value.
        /// </summary>
        CommandVersion_ELL = 264,        /* V.ELL */
        CommandVersion_ECL = 266,        /* V.ECL */
        CommandVersion_CDS2 = 267,       /* V.CDS2 DL */
        CommandVersion_MDS3 = 268,       /* V.MDS3 */
        CommandVersion_EC = 269,         /* V.EC  ColorAndMono */
        CommandVersion_MINI19 = 270,     /* V.MINI19 */
        CommandVersion_BHMB19 = 271,     /* V.BHMB19 */
        CommandVersion_ADS4 = 272,       /* V.ADS4 */
        CommandVersion_FCL = 273,        /* V.FCL 4.3inch-LCD */
        CommandVersion_EL = 274,         /* V.EL - Color&Mono */
        CommandVersion_ELLe = 275,       /* V.ELLe */
        CommandVersion_CDS3 = 276,       /* V.CDS3 5inch-LCD */
        CommandVersion_MINI21 = 277,     /* V.MINI21 */
        CommandVersion_FC = 278,         /* V.FC 4.3inch-LCD */
        CommandVersion_ESL = 279,        /* V.ESL IPS-LCD */
        CommandVersion_BHMS21 = 280,     /* V.BHMS21 */
    }
}
