/*
 * Builds the list of programs associated with a file extension by reading the Windows registry.
 * GetAssociatedFiles merges two sources. The first is application names from OpenWithList entries
 * (per-user FileExts values, HKCR subkeys, and the HKCR *\OpenWithList apps, each filtered by
 * SupportedTypes). The second is ProgIDs from OpenWithProgids entries. For each name it reads the
 * edit, open and read shell commands under HKCR and splits each command into an executable path
 * and an argument template with %1 turned into {0}. Registry helpers open keys read-only for each
 * call and treat a missing key as empty.
 */
#region Library
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
#endregion

namespace Elravo.UI.Wpf.Services
{
	public class FileAssocService : IFileAssocService
	{
        private const string fileExtsRegKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts";
        private const string applicationsRegKey = "Applications";
        private const string supportedTypesRegKeyName = "SupportedTypes";
        private const string openWithList = "OpenWithList";
        private const string openWithProgids = "OpenWithProgids";
        /// <summary>
        /// Tried in this order for every app key; {0} receives the key path, for example
        /// Applications\x.exe becomes Applications\x.exe\shell\open\command, and each command found
        /// can add its own entry, so one app can yield up to three.
        /// </summary>
        private static readonly List<string> shellRegKeyFormatList = new List<string>
        {
            @"{0}\shell\edit\command",
            @"{0}\shell\open\command",
            @"{0}\shell\read\command",
        };

	    private enum RootKey
	    {
	        HKCR,
	        HKCU,
	    }

        /// <summary>
        /// Entries whose executable equals this path, ignoring case, are excluded from the results.
        /// </summary>
        private const string launchWinAppPath = @"C:\Windows\system32\LaunchWinApp.exe";

        #region IFileAssocService Members
        /// <summary>
        /// A null or empty extension throws ArgumentException. OpenWithList results come first,
        /// then ProgID results, and an entry equal to one already collected is dropped, so the
        /// first occurrence keeps its position.
        /// </summary>
        public IEnumerable<AssociatedFileInfo> GetAssociatedFiles(string extName)
        {
            if (string.IsNullOrEmpty(extName))
            {
                throw new ArgumentException("extName must not be null or empty.");
            }

            List<AssociatedFileInfo> infos = new List<AssociatedFileInfo>();
            foreach (AssociatedFileInfo info in GetOpenWithListFileInfo(extName))
            {
                if (!info.Path.Equals(launchWinAppPath, StringComparison.OrdinalIgnoreCase) && !infos.Any(e => e.Equals(info)))
                {
                    infos.Add(info);
                }
            }

            foreach (AssociatedFileInfo info in GetOpenWithProgidsFileInfo(extName))
            {
                if (!info.Path.Equals(launchWinAppPath, StringComparison.OrdinalIgnoreCase) && !infos.Any(e => e.Equals(info)))
                {
                    infos.Add(info);
                }
            }

            return infos;
        }
		#endregion

        /// <summary>
        /// Application names from both lookups are merged case-insensitively, so names that differ
        /// only in case are read once. Commands are taken from the default value of
        /// HKCR\Applications\&lt;name&gt;\shell\&lt;verb&gt;\command. Non-string or empty values,
        /// and commands whose parsed path is empty, are skipped, while an empty argument part is
        /// allowed here.
        /// </summary>
        private IEnumerable<AssociatedFileInfo> GetOpenWithListFileInfo(string extName)
        {
            List<AssociatedFileInfo> infos = new List<AssociatedFileInfo>();
            HashSet<string> appKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            appKeys.UnionWith(GetCustomizedOpenWithListAppKeys(extName));
            appKeys.UnionWith(GetBasicOpenWithListAppKeys(extName));

            foreach (string appKey in appKeys)
            {
                foreach (string keyFormat in shellRegKeyFormatList)
                {
                    if (!(GetValue(string.Format(keyFormat, $"{applicationsRegKey}\\{appKey}"), null, RootKey.HKCR) is string shellString) || string.IsNullOrEmpty(shellString))
                    {
                        continue;
                    }

                    Tuple<string, string> filePathAndParam = ParseShellString(shellString);
                    if (string.IsNullOrEmpty(filePathAndParam.Item1))
                    {
                        continue;
                    }

                    AssociatedFileInfo info = new AssociatedFileInfo(filePathAndParam.Item1, filePathAndParam.Item2);
                    if (!infos.Any(e => e.Equals(info)))
                    {
                        infos.Add(info);
                    }
                }
            }

            return infos;
        }

        /// <summary>
        /// ProgIDs are looked up directly under HKCR without the Applications prefix, and unlike
        /// the OpenWithList path, a command with no argument part is skipped.
        /// </summary>
        private IEnumerable<AssociatedFileInfo> GetOpenWithProgidsFileInfo(string extName)
        {
            List<AssociatedFileInfo> infos = new List<AssociatedFileInfo>();
            foreach (string appKey in GetCustomizedOpenWithProgidsAppKeys(extName))
            {
                foreach (string keyFormat in shellRegKeyFormatList)
                {
                    if (!(GetValue(string.Format(keyFormat, appKey), null, RootKey.HKCR) is string shellString) || string.IsNullOrEmpty(shellString))
                    {
                        continue;
                    }

                    Tuple<string, string> filePathAndParam = ParseShellString(shellString);
                    if (string.IsNullOrEmpty(filePathAndParam.Item1) || string.IsNullOrEmpty(filePathAndParam.Item2))
                    {
                        continue;
                    }

                    AssociatedFileInfo info = new AssociatedFileInfo(filePathAndParam.Item1, filePathAndParam.Item2);
                    if (!infos.Any(e => e.Equals(info)))
                    {
                        infos.Add(info);
                    }
                }
            }

            return infos;
        }

        /// <summary>
        /// Per-user names come from the data of each value under HKCU
        /// FileExts\&lt;ext&gt;\OpenWithList, and machine names from the subkey names under HKCR
        /// &lt;ext&gt;\OpenWithList.
        /// </summary>
        private IEnumerable<string> GetCustomizedOpenWithListAppKeys(string extName)
        {
            HashSet<string> appKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            RootKey currentRootKey = RootKey.HKCU;
            string currentRootKeyPath = $@"{fileExtsRegKey}\{extName}\{openWithList}";
            foreach (string valueName in GetValueNames(currentRootKeyPath, currentRootKey))
            {
                // Values that are not strings contribute nothing.
                if (GetValue(currentRootKeyPath, valueName, currentRootKey) is string appKey)
                {
                    appKeys.Add(appKey);
                }
            }

            currentRootKey = RootKey.HKCR;
            currentRootKeyPath = $@"{extName}\{openWithList}";
            foreach (string subKeyName in GetSubKeyNames(currentRootKeyPath, currentRootKey))
            {
                appKeys.Add(subKeyName);
            }

            // Where is lazy, so the registry checks in IsSupporedCustomizedKey run only when the
            // caller enumerates, here inside UnionWith.
            return appKeys.Where(e => IsSupporedCustomizedKey(e, extName));
        }

        /// <summary>
        /// Reads the apps under HKCR\*\OpenWithList, which are offered for all types, and keeps
        /// only those that list this extension.
        /// </summary>
        private IEnumerable<string> GetBasicOpenWithListAppKeys(string extName)
        {
            HashSet<string> appKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            RootKey currentRootKey = RootKey.HKCR;
            foreach (string subKeyName in GetSubKeyNames($@"*\{openWithList}", currentRootKey))
            {
                appKeys.Add(subKeyName);
            }
            return appKeys.Where(e => IsSupportedBasicKey(e, extName));
        }

        /// <summary>
        /// The app must have an HKCR Applications key. If it has no SupportedTypes subkey, it is
        /// accepted for any extension. Otherwise the extension must be one of its value names,
        /// compared ignoring case; for example, values .txt and .log accept .TXT but reject .pdf.
        /// </summary>
        private bool IsSupporedCustomizedKey(string appKey, string extName)
        {
            RootKey currentRootKey = RootKey.HKCR;

            string currentRootKeyPath = $@"{applicationsRegKey}\{appKey}";
            if (KeyExists(currentRootKeyPath, currentRootKey))
            {
                currentRootKeyPath = $@"{currentRootKeyPath}\{supportedTypesRegKeyName}";
                return !KeyExists(currentRootKeyPath, currentRootKey)
                       || GetValueNames(currentRootKeyPath, currentRootKey).Any(e => string.Equals(e, extName, StringComparison.OrdinalIgnoreCase));
            }
            return false;
        }

        /// <summary>
        /// Stricter than the customized check: a missing SupportedTypes key gives an empty name
        /// list and therefore false.
        /// </summary>
        private bool IsSupportedBasicKey(string appKey, string extName)
        {
            RootKey currentRootKey = RootKey.HKCR;

            string currentRootKeyPath = $@"{applicationsRegKey}\{appKey}";
            if (KeyExists(currentRootKeyPath, currentRootKey))
            {
                currentRootKeyPath = $@"{currentRootKeyPath}\{supportedTypesRegKeyName}";
                return GetValueNames(currentRootKeyPath, currentRootKey).Any(e => string.Equals(e, extName, StringComparison.OrdinalIgnoreCase));
            }
            return false;
        }

        /// <summary>
        /// Per-user entries contribute their string value data, while HKCR entries contribute the
        /// value names themselves. Neither is filtered by SupportedTypes.
        /// </summary>
        private IEnumerable<string> GetCustomizedOpenWithProgidsAppKeys(string extName)
        {
            HashSet<string> appKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            RootKey currentRootKey = RootKey.HKCU;
            string currentRootKeyPath = $@"{fileExtsRegKey}\{extName}\{openWithProgids}";
            foreach (string valueName in GetValueNames(currentRootKeyPath, currentRootKey))
            {
                if (GetValue(currentRootKeyPath, valueName, currentRootKey) is string appKey)
                {
                    appKeys.Add(appKey);
                }
            }

            currentRootKey = RootKey.HKCR;
            currentRootKeyPath = $@"{extName}\{openWithProgids}";
            foreach (string valueName in GetValueNames(currentRootKeyPath, currentRootKey))
            {
                appKeys.Add(valueName);
            }

            return appKeys;
        }

        /// <summary>
        /// Splits a shell command into path and arguments. A quoted command such as "C:\A\a.exe" /p
        /// "%1" gives C:\A\a.exe and /p "{0}". An unquoted command is split at the first space, so
        /// C:\b.exe %1 gives C:\b.exe and {0}. A command without a space is all path. A missing
        /// closing quote makes Substring throw, which is logged and leaves both parts empty.
        /// </summary>
        private Tuple<string, string> ParseShellString(string shellString)
        {
            // Every parsed string is logged, and Wait blocks until the write completes.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.I_INTERNAL, $"ShellString = {shellString}").Wait();
            const string quote = "\"";
            const string blank = " ";
            string filePath = string.Empty;
            string param = string.Empty;

            try
            {
                if (shellString.StartsWith(quote))
                {
                    int quoteIndex = shellString.IndexOf(quote, 1);
                    filePath = shellString.Substring(1, quoteIndex - 1);

                    // Arguments exist only when text follows the closing quote. Skipping two
                    // characters drops the quote and one separator, and exactly one trailing
                    // character yields an empty string.
                    if (quoteIndex < shellString.Count() - 1)
                    {
                        // Replacing %1 with {0} lets callers insert the file path with
                        // string.Format.
                        param = shellString.Substring(quoteIndex + 2).Replace("%1", "{0}");
                    }
                }
                else
                {
                    int blankIndex = shellString.IndexOf(blank);
                    if (blankIndex < 0)
                    {
                        filePath = shellString;
                    }
                    else
                    {
                        filePath = shellString.Substring(0, blankIndex);
                        param = shellString.Substring(blankIndex + 1).Replace("%1", "{0}");
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the parts keep whatever was assigned before the exception, which the
                // callers' empty-path checks then skip.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E_EXCEPTION, $"", LogOutput.TypeCritical, null, e).Wait();
            }
            
            return new Tuple<string, string>(filePath, param);
        }

        /// <summary>
        /// True only when the file exists on disk and its upper-cased path contains RUNDLL32.EXE,
        /// so the match ignores case.
        /// </summary>
        public bool IsRundll32Exe(string filePath)
        {
            return File.Exists(filePath) && filePath.ToUpper().Contains("RUNDLL32.EXE");
        }

        /// <summary>
        /// Reuses the shell-string parser and returns the quoted or first-space-delimited path; the
        /// result is empty when parsing fails.
        /// </summary>
        public string GetRundll32EntityFilePath(string value)
        {
            return ParseShellString(value).Item1;
        }

        /// <summary>
        /// Returns null when the key is missing; a null name reads the key's default value. The
        /// result may be a non-string type, which callers filter with is string.
        /// </summary>
        private static object GetValue(string key, string name, RootKey rootKey)
        {
            using (RegistryKey registryKey = GetRootRegistryKey(rootKey).OpenSubKey(key))
            {
                if (registryKey == null)
                {
                    return null;
                }
                else
                {
                    return registryKey.GetValue(name);
                }
            }
        }

        private static string[] GetSubKeyNames(string key, RootKey rootKey)
        {
            using (RegistryKey registryKey = GetRootRegistryKey(rootKey).OpenSubKey(key))
            {
                // A missing key yields an empty array, so callers can loop over the result without
                // a null check.
                return registryKey != null ? registryKey.GetSubKeyNames() : new string[0];
            }
        }

        private static string[] GetValueNames(string key, RootKey rootKey)
        {
            using (RegistryKey registryKey = GetRootRegistryKey(rootKey).OpenSubKey(key))
            {
                return registryKey != null ? registryKey.GetValueNames() : new string[0];
            }
        }

        private static bool KeyExists(string key, RootKey rootKey)
        {
            using (RegistryKey registryKey = GetRootRegistryKey(rootKey).OpenSubKey(key))
            {
                return registryKey != null;
            }
        }

        /// <summary>
        /// The default branch is reached only by a value outside the two defined members.
        /// </summary>
        private static RegistryKey GetRootRegistryKey(RootKey rootKey)
        {
            switch (rootKey)
            {
                case RootKey.HKCR:
                    return Registry.ClassesRoot;
                case RootKey.HKCU:
                    return Registry.CurrentUser;
                default:
                    throw new ArgumentException("Invalid rootKey type.");
            }
        }
    }
}
