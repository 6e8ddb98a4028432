namespace Norvirex.AppDevKit.Scan
{
    // This structure is for backgrund removal function
    public struct SKEYINFO_BACKGROUNDREMOVAL
    {
        /// <summary>
        /// The switch and the level each carry their own changed flag.
        /// </summary>
        public SKEYINFO_SETTINGSWITCH status;
        public SKEYINFO_SETTINGVALUE removeBackgroundLevel;
    }
}
