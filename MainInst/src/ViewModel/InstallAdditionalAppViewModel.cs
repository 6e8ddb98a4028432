/*
 * Builds the list of optional companion applications from the AdditionalAPPInfo section of
 * MainInst.ini. Each numbered key names a section holding an app name, resource keys for its
 * description and button, and a path. The description and button texts are translated through
 * ResourceProvider. Executable paths are expanded through a format template. Back and Cancel are
 * disabled on this page, and Next is always allowed.
 */
using System;
using System.Collections.Generic;
using MainInst.Common;
using MainInst.Command;
using MainInst.ViewModel;
using System.IO;
using System.Reflection;

namespace MainInst.ViewModel
{
    class InstallAdditionalAppViewModel : BasePageViewModel
    {
        /// <summary>
        /// The initial 3 is replaced by the configured Count each time InitPage runs.
        /// </summary>
        private int rowCount = 3;

        public int RowCount
        {
            get
            {
                return rowCount;
            }
            set
            {
                rowCount = value;
                RaisePropertyChange("RowCount");
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<MainInst.Common.AddtionalAppInfo> AdditionalAppList
        {
            get;
            set;
        }

        public InstallAdditionalAppViewModel(StepViewModel step): base(step)
        {
            AdditionalAppList = new System.Collections.ObjectModel.ObservableCollection<MainInst.Common.AddtionalAppInfo>();
        }

        public override void InitPage()
        {
            //Initial the Additional App list
            IniFile iniFile = new IniFile(System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MainInst.ini"));
            Dictionary<string, string> toolBoxInfoSection = iniFile.EnumKeyValues("AdditionalAPPInfo");
            int count = int.Parse(toolBoxInfoSection["Count"]);
            // Assigning the field bypasses RaisePropertyChange, so bound views are not notified.
            // The value equals the configured Count, including entries that are skipped below.
            rowCount = count;

            // Cleared so that re-entering the page does not duplicate entries.
            AdditionalAppList.Clear();

            for (int i = 1; i < rowCount + 1; i++)
            {
                string node = toolBoxInfoSection[System.Convert.ToString(i)];
                Dictionary<string, string> appSetting = iniFile.EnumKeyValues(node);
                string strAppName = appSetting["AppName"];
                //for Server 2008 R2, Server 2008 and Server 2003 edition
                //for winxp edition
                if (SystemVersion.IsServerVersion() || SystemVersion.IsWinXPVersion())
                {
                    if (strAppName.IndexOf("iPrint&Scan") != -1)
                    {
                        continue;
                    }
                }
                string strDes = appSetting["AppDescription"];
                string desStrLang = MainWindowViewModel.ResourceProvider.GetResource()[strDes];
                string appButton = appSetting["AppButton"];
                string strButton = MainWindowViewModel.ResourceProvider.GetResource()[appButton];
                string appLocation = appSetting["AppPath"];
                string strLocation = String.Empty;
                string strVersion = String.Empty;
                // Only paths containing ".exe" get a location; other entries are added with an
                // empty AppLocation.
                if (appLocation.IndexOf(".exe") != -1)
                {
                    // FilePath is a format template: {0} receives AppPath, and the result is
                    // formatted again with AppVersion. For example, "dir\{0}" with AppPath
                    // "x_{0}.exe" gives "dir\x_{0}.exe", and version "1.2" then gives
                    // "dir\x_1.2.exe". Without an AppVersion key, any leftover placeholder stays
                    // in the text.
                    string fullPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), toolBoxInfoSection["FilePath"]);
                    strLocation = string.Format(fullPath, appLocation);
                    if (appSetting.ContainsKey("AppVersion"))
                    {
                        strVersion = appSetting["AppVersion"];
                        strLocation = string.Format(strLocation, strVersion);
                    }
                }

                AdditionalAppList.Add(new AddtionalAppInfo()
                {
                    AppName = strAppName,
                    AppDescription = desStrLang,
                    AppButton = strButton,
                    AppLocation = strLocation
                });
            }
        }

        public override void ExitPage()
        {
            base.ExitPage();
          
        }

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
            return true;
        }
    }
}
