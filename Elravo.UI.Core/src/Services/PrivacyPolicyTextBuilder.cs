using System;
using System.Globalization;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Builds the privacy policy text for display.
    /// Section text is resolved via display keys.
    /// </summary>
    public static class PrivacyPolicyTextBuilder
    {
        /// <summary>
        /// Last updated date for the privacy policy display.
        /// Fixed date that represents when the privacy policy content was last changed.
        /// </summary>
        public static readonly DateTime LastUpdated = new DateTime(2026, 5, 20);

        /// <summary>
        /// Ordered list of section display keys matching the privacy policy page layout
        /// </summary>
        private static readonly string[] SectionKeys = new[]
        {
            "APP_COMMON_PRIVACYPOLICY_BODY_PREFACE",
            "APP_COMMON_PRIVACYPOLICY_BODY_1_1",
            "APP_COMMON_PRIVACYPOLICY_BODY_1_2",
            "APP_COMMON_PRIVACYPOLICY_BODY_1_3",
            "APP_COMMON_PRIVACYPOLICY_BODY_1_4",
            "APP_COMMON_PRIVACYPOLICY_BODY_1_5",
            "APP_COMMON_PRIVACYPOLICY_BODY_2",
            "APP_COMMON_PRIVACYPOLICY_BODY_3",
            "APP_COMMON_PRIVACYPOLICY_BODY_4",
            "APP_COMMON_PRIVACYPOLICY_BODY_5",
            "APP_COMMON_PRIVACYPOLICY_BODY_6",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_7",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_8",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_9",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_10",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_11",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_12",
            "APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_13",
            "APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA",
            "APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_7",
            "APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_8",
            "APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_9",
            "APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_10",
            "APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_11",
            "APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_12",
            "APP_COMMON_PRIVACYPOLICY_BODY_SPECIFIC_CONDITIONS",
            "APP_COMMON_PRIVACYPOLICY_BODY_GOOGLE_ANALYTICS",
            "APP_COMMON_PRIVACYPOLICY_BODY_ON_WEBSITES",
            "APP_COMMON_PRIVACYPOLICY_BODY_GOOGLE_USER_DATA",
            "APP_COMMON_PRIVACYPOLICY_BODY_NOTES",
            "APP_COMMON_PRIVACYPOLICY_BODY_NOTFICATION",
            "APP_COMMON_PRIVACYPOLICY_BODY_NOTFICATION_UPDATE"
        };

        /// <summary>
        /// Builds the complete privacy policy text from display strings.
        /// </summary>
        /// <param name="displayStringService">Display string service for resolving keys to language strings</param>
        /// <param name="lastUpdated">Date the policy content was last updated</param>
        /// <returns>The complete privacy policy text</returns>
        public static string Build(IDisplayStringService displayStringService, DateTime lastUpdated)
        {
            // Sections are separated by a blank line, which is two newlines in a row.
            string separator = Environment.NewLine + Environment.NewLine;
            // The date line always comes first. The YYYY-MM-DD placeholder is replaced using the
            // invariant culture, so the digits and separators stay the same whatever the device
            // language is.
            var result = displayStringService.GetString("APP_COMMON_PRIVACYPOLICY_DATE")
                .Replace("YYYY-MM-DD", lastUpdated.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

            // Sections are appended in the order of SectionKeys, so reordering that array reorders
            // the displayed policy.
            foreach (var key in SectionKeys)
            {
                var text = displayStringService.GetString(key);
                // A key that resolves to null or an empty string is skipped. This keeps stray
                // blank-line separators out of the text when a language has no text for a section.
                if (!string.IsNullOrEmpty(text))
                {
                    // String concatenation in a loop is used here; the array has a fixed 33 keys,
                    // so the text is built with at most 33 appends.
                    result += separator + text;
                }
            }

            return result;
        }
    }
}
