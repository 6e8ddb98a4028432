using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text;
using MvvmCross.Platform;
namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// リソース置換したmacroHelp.htmlのパスを提供する
    /// </summary>
    public class MacroHelpService : IMacroHelpService
    {
        /// <summary>
        /// Serves both as the manifest resource name and as the output file name. The embedded
        /// resource must carry exactly this name, or the template stream is null.
        /// </summary>
        private static readonly string HtmlFilename = "MacroHelp.html";

        /// <summary>
        /// Each key replaces the placeholder made of the key wrapped in double underscores; a
        /// placeholder whose key is missing here stays in the page as literal text.
        /// </summary>
        private static readonly List<string> ResourceList = new List<string>
        {
            "SCN_SAVE_ADVANCE_MODE_HELP_TITLE",
            "SCN_SAVE_ADVANCE_MODE_HELP_HOW_TO_USE",
            "SCN_SAVE_ADVANCE_MODE_HELP_METHOD_1",
            "SCN_SAVE_ADVANCE_MODE_HELP_METHOD_2",
            "SCN_SAVE_ADVANCE_MODE_HELP_SYNC_OS_TIME",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO",
            "SCN_SAVE_ADVANCE_MODE_HELP_FUNCTION",
            "SCN_SAVE_ADVANCE_MODE_HELP_SUBJECT_TO_USE_ENGLISH_CALENDAR",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_D",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_DD",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_DDD",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_DDDD",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_M_MONTH",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MM_MONTH",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MMM_MONTH",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MMMM_MONTH",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_YY",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_YYYY",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_G",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_DATE",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_H_12",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_HH_12",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_H_24",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_HH_24",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_M_MINUTES",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MM_MINUTES",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_S",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_SS",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_TIME",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_USER",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_PC",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_CC",
            "SCN_SAVE_ADVANCE_MODE_HELP_MACRO_RR",
            "SCN_SAVE_ADVANCE_MODE_HELP_ANNOTATION_MESSAGE",
        };

        public string GenerateMacroHelp()
        {
            try
            {
                string path = GetMacroHelpFilePath();
                string htmlText = string.Empty;
                // A file written earlier, possibly with strings from another display language, is
                // reused as is.
                if (File.Exists(path))
                {
                    return path;
                }

                using (Stream stream = typeof(MacroHelpService).Assembly.GetManifestResourceStream(HtmlFilename))
                {
                    if (stream == null)
                    {
                        // When the template is missing, nothing is written and an empty string is
                        // returned.
                        return string.Empty;
                    }
                    using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                    {
                        htmlText = sr.ReadToEnd();
                    }
                }

                var displayStringService = new DisplayStringService();
                foreach (string resource in ResourceList)
                {
                    // For example, "__SCN_SAVE_ADVANCE_MODE_HELP_TITLE__" becomes the display
                    // string for SCN_SAVE_ADVANCE_MODE_HELP_TITLE; every occurrence is replaced.
                    htmlText = htmlText.Replace($"__{resource}__", displayStringService.GetString(resource));
                }

                var applicationInformationService = Mvx.Resolve<IApplicationInformationService>();
                htmlText = htmlText.Replace("__COPYRIGHT__", applicationInformationService.GetCopyright());

                // Passing false overwrites rather than appends; StreamWriter writes UTF-8 by
                // default.
                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    sw.Write(htmlText);
                }
                return path;
            }
            catch
            {
                // Any error, including a failed resolve or write, is reported as an empty path.
                return string.Empty;
            }
        }

        /// <summary>
        /// Also used by GenerateMacroHelp to test for an existing page, so both agree on the
        /// location.
        /// </summary>
        public string GetMacroHelpFilePath()
        {
            var dataStoreService = new DataStoreService();
            return Path.Combine(dataStoreService.GetTempDirectory().Path, HtmlFilename);
        }
    }
}
