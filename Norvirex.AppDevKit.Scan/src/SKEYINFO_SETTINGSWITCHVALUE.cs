namespace Norvirex.AppDevKit.Scan
{
    // This structure set level & switch-status functions
    public struct SKEYINFO_SETTINGSWITCHVALUE
    {
        /// <summary>
        /// The switch and the level are tracked independently.
        /// </summary>
        public SKEYINFO_SETTINGSWITCH status;
        public SKEYINFO_SETTINGVALUE level;
    }
}
