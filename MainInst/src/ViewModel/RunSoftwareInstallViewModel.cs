/*
 * Runs the software installation page. A BackgroundWorker walks the install list in MainInst.ini
 * for the OS bitness and installs each MSI package through WindowsInstaller. Scanner command lines
 * are built from the selected device, language and connection type. Packages already installed in
 * an older version get reinstall properties appended. When the worker finishes, with or without an
 * error, the page executes the main window's Next command; while it runs, back and cancel are
 * refused and next is disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using MainInst.Command;
using MainInst.Common;
using MainInst.MsiInstallLibrary;
using System.Windows.Threading;

namespace MainInst.ViewModel
{
    class RunSoftwareInstallViewModel : BasePageViewModel
    {
        private BackgroundWorker RunSoftwareInstallWork;
        public WindowsInstaller windowsInstaller;
        public RunSoftwareInstallViewModel(StepViewModel step)
            : base(step)
        {
            // Handlers are wired once here; StartInstallProcess starts the worker later.
            RunSoftwareInstallWork = new BackgroundWorker();
            using (RunSoftwareInstallWork)
            {
                RunSoftwareInstallWork.WorkerReportsProgress = true;
                RunSoftwareInstallWork.WorkerSupportsCancellation = true;
                RunSoftwareInstallWork.DoWork += new DoWorkEventHandler(InstallSoftwareWork_DoWork);
                RunSoftwareInstallWork.ProgressChanged += new ProgressChangedEventHandler(InstallSoftwareWork_ProgressChanged);
                RunSoftwareInstallWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(InstallSoftwareWork_RunWorkerCompleted);
            }
        }

        private int progressPercentage;
        public int ProgressPercentage
        {
            get
            {
                return this.progressPercentage;
            }

            set
            {
                this.progressPercentage = value;
                this.RaisePropertyChange("ProgressPercentage");
            }
        }

        public void StartInstallProcess()
        {
            // Calls made while the worker is still running are ignored, so the install list never
            // runs twice at once.
            if (!RunSoftwareInstallWork.IsBusy)
            {
                RunSoftwareInstallWork.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Builds a scanner section's command line. The language code is the UI language name, with
        /// any name starting with ja (any case) turned into jp; a name shorter than two characters
        /// makes Substring throw.
        /// </summary>
        private string GetInstallCommandLine(string section, DeviceInfo installDeviceInfo, ConnectType connectType)
        {
            IniFile iniFile = new IniFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MainInst.ini"));
            var distSect = iniFile.EnumKeyValues(section);
            string strLanguage = MainWindowViewModel.UiSelectParameter.SysLanguageName;

            System.Diagnostics.Debug.Write(strLanguage.Substring(0,2));
            if(string.Compare(strLanguage.Substring(0,2),"ja",true) == 0)
            {
                strLanguage = "jp";
            }

            var dicMSILanguageMap = iniFile.EnumKeyValues("MSILanguageMap");
            string strCommandLine = string.Empty;
            string strCommandLineTemp = string.Empty;
            string strMlID = string.Empty;
            string strTemp = MainWindowViewModel.UiSelectParameter.SysLanguageName;

            System.Diagnostics.Debug.Write(strTemp);

            // The lookup falls back in three steps: the full name, then its first two letters,
            // then en-US. For fr-CA with only fr mapped, the fr value is used.
            if (dicMSILanguageMap.ContainsKey(strTemp))
            {
                strMlID = dicMSILanguageMap[strTemp];
            }
            else if (dicMSILanguageMap.ContainsKey(strTemp.Substring(0, 2)))
            {
                strMlID = dicMSILanguageMap[strTemp.Substring(0, 2)];
            }
            else
            {
                strMlID = dicMSILanguageMap["en-US"];
            }
            System.Diagnostics.Debug.Write(strMlID);
            var dicShowDEC = iniFile.EnumKeyValues("ShowDEC");
            string ShowDEC = "0";
            // ShowDEC stays 0 when the section has no Value key.
            if (dicShowDEC.ContainsKey("Value"))
            {
                ShowDEC = dicShowDEC["Value"];
            }
            // Placeholder order differs by connection. USB: {0} language ID, {1} PID, {2} VID, {3}
            // model, {4} language, {5} ShowDEC. LAN and WLAN: {0} language ID, {1} IP address, {2}
            // UUID, {3} host name, {4} model, {5} language, {6} ShowDEC. Any other type returns an
            // empty string.
            switch (connectType)
            {
                case ConnectType.USB:
                    strCommandLineTemp = distSect["USB_CommandLine"];
                    strCommandLine = string.Format(strCommandLineTemp, strMlID, installDeviceInfo.PID, installDeviceInfo.VID, installDeviceInfo.ModelName, strLanguage,ShowDEC);
                    break;
                case ConnectType.LAN:
                    strCommandLineTemp = distSect["LAN_CommandLine"];
                    strCommandLine = string.Format(strCommandLineTemp, strMlID, installDeviceInfo.IPAddress, installDeviceInfo.UUID, installDeviceInfo.HostName, installDeviceInfo.ModelName, strLanguage, ShowDEC);
                    break;
                case ConnectType.WLAN:
                    strCommandLineTemp = distSect["WLAN_CommandLine"];
                    strCommandLine = string.Format(strCommandLineTemp, strMlID, installDeviceInfo.IPAddress, installDeviceInfo.UUID, installDeviceInfo.HostName, installDeviceInfo.ModelName, strLanguage, ShowDEC);
                    break;
                default:
                    break;
            }
            return strCommandLine;
        }

        /// <summary>
        /// Reports whether the product is installed in a version below CurrentVersion, using the
        /// product name as a key in the dictionary to find its uninstall registry key. Both keys
        /// must exist or the indexer throws, and DisplayName must equal the product name exactly.
        /// </summary>
        private bool IsInstallOldVersion(Dictionary<string, string> driver_toolDic,string strProductName)
        {
            bool bFindMatch = false;
            string strProdNameCode = driver_toolDic[strProductName];
            string strCurrentVersion = driver_toolDic["CurrentVersion"];
            string strRegistryPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + strProdNameCode;
            // Registry.GetValue returns null when the key is absent and "Default" when only the
            // value is missing, so a product with no uninstall entry counts as not installed.
            var strDisplayName = (string)Microsoft.Win32.Registry.GetValue(strRegistryPath, "DisplayName", "Default");
            if (string.Compare(strDisplayName,strProductName) == 0)
            {
                var strDisplayVersion = (string)Microsoft.Win32.Registry.GetValue(strRegistryPath, "DisplayVersion", "Default");
                System.Diagnostics.Debug.Write("Find device "+ strProductName +" and the version is " + strDisplayVersion);
                if (string.IsNullOrEmpty(strDisplayVersion) == false)
                {
                    // Versions are compared part by part as numbers, so "9.0" sorts below
                    // "10.0".
                    if (CompareVersion(strDisplayVersion, strCurrentVersion) < 0)
                    {
                        bFindMatch = true;
                        System.Diagnostics.Debug.Write("The installed " + strProductName + " is an old version, and will update it for you!");
                    }
                }
            }
            return bFindMatch;
        }

        /// <summary>
        /// Compares as System.Version when both strings parse (two to four numeric parts), so 1.2.3
        /// is below 1.10; otherwise it falls back to culture-aware string comparison.
        /// </summary>
        private static int CompareVersion(string strLeft, string strRight)
        {
            Version vLeft, vRight;
            if (Version.TryParse(strLeft, out vLeft) && Version.TryParse(strRight, out vRight))
            {
                return vLeft.CompareTo(vRight);
            }
            return string.Compare(strLeft, strRight);
        }

        /// <summary>
        /// Runs on the worker thread. Driver&amp;Tool's X64 or X86 key names a list section whose
        /// Count gives the number of entries, keyed 1 to Count; each entry names a package section
        /// with a FilePath. Any exception thrown here reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void InstallSoftwareWork_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            windowsInstaller = new WindowsInstaller();
            string strWindowTitle =  MainWindowViewModel.ResourceProvider.GetResource()["STR_WINDOW_TITLE"];
            // The window is found by its localised title, and its close button is disabled for the
            // rest of the run.
            DisableCloseButton.DisableCloseButtonFunc(strWindowTitle);

            IniFile iniFile = new IniFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "MainInst.ini"));
            Dictionary<string, string> sectionDic = new Dictionary<string, string>();
            sectionDic = iniFile.EnumKeyValues("Driver&Tool");
            int nSysBit = System.Environment.Is64BitOperatingSystem ? 64 : 86;

            string strCommon = string.Empty;
            switch (nSysBit)
            {
                case 64:
                    strCommon = sectionDic["X64"];
                    break;
                case 86:
                    strCommon = sectionDic["X86"];
                    break;
                default:
                    break;
            }
            // Sets the global update flag when the selected model's own product is installed in an
            // older version.
            if (IsInstallOldVersion(sectionDic, MainWindowViewModel.UiSelectParameter.SelModelInfo.modelName))
            {
                MainWindowViewModel.bUpdateDriver = true;
            }
            var driver_toolDic = new Dictionary<string, string>();
            driver_toolDic = iniFile.EnumKeyValues(strCommon);
            // Convert.ToInt16 limits Count to 32767; a missing or non-numeric value throws.
            int nOlder = Convert.ToInt16(driver_toolDic["Count"]);
            for (int i = 1; i <= nOlder; ++i)
            {
                string strInstall = driver_toolDic[i.ToString()];
                var softwareInstallDic = iniFile.EnumKeyValues(strInstall);
                string package = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), softwareInstallDic["FilePath"]);
                string strCommandLine = string.Empty;
                string strModelName = string.Empty;
                string strModelName_1 = MainWindowViewModel.UiSelectParameter.SelModelInfo.modelName;
                // Drops the first four characters of the model name, so XYZ-A100 becomes A100; a
                // name shorter than four characters makes Substring throw.
                string strModelName_2 = strModelName_1.Substring(4);
                // Scanner sections get a device-specific command line and the full model name in
                // the package path; other sections use their stored CommandLine and the trimmed
                // name as {0}.
                if (strInstall.Contains("Scanner"))
                {
                    var installDeviceInfo = MainWindowViewModel.UiSelectParameter.DeviceInfo;
                    var connectType = (ConnectType)MainWindowViewModel.UiSelectParameter.ConnectType;
                    strCommandLine = GetInstallCommandLine(strInstall, installDeviceInfo, connectType);
                    package = string.Format(package, strModelName_1, strModelName_1);
                }
                else
                {
                    strCommandLine = softwareInstallDic["CommandLine"];
                    package = string.Format(package, strModelName_2);
                }

                string strMSIName = string.Empty;
                // The MSI name is the text between the last backslash and the first .msi, so
                // C:\App\Pkg\Tool.msi gives Tool; a path without .msi makes Substring throw.
                int nStart = package.LastIndexOf(@"\") + 1;
                int nEnd = package.IndexOf(".msi");
                strMSIName = package.Substring(nStart, nEnd - nStart);
                Debug.Write(strMSIName);

                bool bUpdateCurrent = false;
                bUpdateCurrent=IsInstallOldVersion(sectionDic, strMSIName);
                if (bUpdateCurrent)
                {
                    // Standard MSI reinstall properties: REINSTALL=ALL covers every feature, and
                    // mode vomus re-caches the package, replaces older or missing files, rewrites
                    // machine and user registry data and recreates shortcuts.
                    strCommandLine += " REINSTALLMODE=vomus REINSTALL=ALL";
                }
                else if(strInstall.Contains("WirelessWizard")&&MainWindowViewModel.UiSelectParameter.ConnectType == 1)
                {
                    // Leaves DoWork entirely: when ConnectType is 1 and nothing older is
                    // installed, this entry and every later one are skipped, and completion still
                    // fires as a normal finish.
                    return;
                }
                Debug.Write(strCommandLine);
                Debug.Write(package);
                // Packages install one at a time, in list order, on this worker thread.
                windowsInstaller.InstallMsi(backgroundWorker, package, strCommandLine, string.Empty, true);
            }
        }

        private void InstallSoftwareWork_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void InstallSoftwareWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs once the worker has stopped; IsBusy is already false, so CanMoveNext now
            // returns true. An error is shown in a message box, but the page advances in both
            // cases.
            var mainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;
            DelegateCommand nextCommand = mainWindow.Next.Command as DelegateCommand;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                nextCommand.Execute();
                nextCommand.RaiseCanExecuteChanged();
                return;
            }
            nextCommand.Execute();
            nextCommand.RaiseCanExecuteChanged();
        }

        public override void InitPage()
        {
            base.InitPage();

        }

        public override void ExitPage()
        {
            base.ExitPage();
        }



        /// <summary>
        /// While this page is shown, cancel and back are always refused; next is allowed only when
        /// no install is running.
        /// </summary>
        public override bool CanDoCancel()
        {
            return false;
        }

        public override bool CanMoveBack()
        {
            return false;
        }
        public override bool CanMoveNext()
        {
            return !RunSoftwareInstallWork.IsBusy;
        }
    }
}
