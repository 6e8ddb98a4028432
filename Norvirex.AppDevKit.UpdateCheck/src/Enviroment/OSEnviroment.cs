/*
 * Reports the current culture's three-letter language code and a compact operating-system version
 * string.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Enviroment {
    using System;
    using System.Globalization;

    public class OSEnviroment : IOSEnviroment
    {

        public string Locale { get { return CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName; } }

        public string OSVersion
        {
            get
            {
                OperatingSystem OS = Environment.OSVersion;

                // Example: Windows version 6.1 on a 64-bit OS yields "W6_1_x64"; a 32-bit OS drops
                // the suffix.
                return "W" + OS.Version.Major + "_" + OS.Version.Minor + (Environment.Is64BitOperatingSystem ? "_x64" : "");
            }
        }


        public OSEnviroment()
        {
        }

    }
}
