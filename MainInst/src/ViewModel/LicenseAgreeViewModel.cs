/*
 * View models for the license page. LicenseViewModel holds the license text and its visibility and
 * raises change notifications for both. LicenseAgreeViewModel loads a language-specific license
 * file and allows Next only after the user agrees. The file path is the FilePath key of the
 * LicenseInfo section in MainInst.ini, used as a format template and filled with the display
 * language name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;
using MainInst.Common;
using System.Reflection;
using MainInst.ViewModel;

namespace MainInst.ViewModel
{
    class LicenseViewModel : NotificationObject
    {
        private String licenseString;
        public String LicenseString
        {
            get
            {
                return licenseString;
            }
            set
            {
                licenseString = value;
                RaisePropertyChange("LicenseString");
            }
        }

        private Visibility visibility;
        public Visibility Visibility
        {
            get
            {
                return visibility;
            }
            set
            {
                visibility = value;
                RaisePropertyChange("Visibility");
            }
        }

    }

    class LicenseAgreeViewModel : BasePageViewModel
    {
        public LicenseViewModel LicenseAgree
        {
            get;
            set;
        }

        /// <summary>
        /// Bound to the agreement control; it is the only condition CanMoveNext checks.
        /// </summary>
        private bool agree = false;
        public bool Agree
        {
            get
            {
                return agree;
            }
            set
            {
                agree = value;
                RaisePropertyChange("Agree"); 
            }
        }


        public LicenseAgreeViewModel(StepViewModel step)
            : base(step)
        {
            LicenseAgree = new LicenseViewModel();

        }

        public override void InitPage()
        {
            IniFile iniFile = new IniFile(System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MainInst.ini"));
            Dictionary<string, string> licenseInfo = iniFile.EnumKeyValues("LicenseInfo");

            // A missing FilePath key throws KeyNotFoundException here, before any language
            // handling.
            string fullLicPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), licenseInfo["FilePath"]);

            string fullLicPathByLanguage = String.Empty;
            if (!String.IsNullOrEmpty(fullLicPath))
            {
                string strDisplayLang = MainWindowViewModel.ResourceProvider.displayLangName;
                // For example, a FilePath of "License\{0}.txt" with display language "English"
                // gives "<exe dir>\License\English.txt".
                fullLicPathByLanguage = string.Format(fullLicPath, strDisplayLang);
            }
           
            // If the file does not exist, LicenseString keeps its previous value, which is null on
            // the first visit. If reading fails, the text is set to empty.
            if (File.Exists(fullLicPathByLanguage))
            {
                try
                {
                    LicenseAgree.LicenseString = File.ReadAllText(fullLicPathByLanguage);
                }
                catch
                {
                    LicenseAgree.LicenseString = String.Empty;
                }
            }
        }

        public override void ExitPage()
        {
         
        }

        /// <summary>
        /// Next is enabled only while Agree is true; the base class decides when this is
        /// re-queried.
        /// </summary>
        public override bool CanMoveNext()
        {
            return this.Agree;
        }
    }
}
