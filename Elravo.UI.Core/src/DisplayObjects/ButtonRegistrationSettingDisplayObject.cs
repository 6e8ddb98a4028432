/*
 * Holds two bindable display objects for list views: a button number and name pair for the button
 * registration menu, and a per-cloud-service entry that joins a service type with its icon,
 * display name, account name and fixed UI automation identifiers. The cloud entry resolves its
 * icon and name services from the MvvmCross container as each instance is created, so both
 * services must be registered before one is built. Its login state is derived from the account
 * name, which is why a change to AccountName also raises IsLoggedIn.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using MvvmCross.Core.ViewModels;

    /// <summary>
    /// ボタン登録設定の表示オブジェクト
    /// ボタン登録メニュー表示に使用
    /// </summary>
    public class ButtonRegistrationSettingDisplayObject : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Plain auto-properties, so assigning ButtonNumber or DisplayName raises no
        /// PropertyChanged event even though the class derives from MvxNotifyPropertyChanged.
        /// </summary>
        public int ButtonNumber { get; set; }

        public string DisplayName { get; set; }
    }
}

namespace Elravo.UI.Core.DisplayObjects
{
    using System.Linq.Expressions;
    using Elravo.Common.Descriptor.Element;
    using Elravo.UI.Core.Services;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;

    /// <summary>
    /// One row of the cloud service list; the service type is fixed at construction and every other
    /// value except the account name is computed from it.
    /// </summary>
    public class CloudServiceDisplayObject : MvxNavigatingObject
    {
        /// <summary>
        /// Resolved during field initialization, before the constructor body runs, so a missing
        /// registration fails when the object is created rather than when the icon is read.
        /// </summary>
        private IDisplayIconService displayIconService = Mvx.Resolve<IDisplayIconService>();

        private IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();

        public CloudServiceDisplayObject(CloudServiceType cloudType)
        {
            this.ServiceType = cloudType;
        }

        public CloudServiceType ServiceType { get; }

        /// <summary>
        /// Computed on each read from the service, so no value is cached here and no change
        /// notification is raised for it.
        /// </summary>
        public string ServiceIcon => this.displayIconService.GetCloudManagedIcon(this.ServiceType);

        public string ServiceName => this.displayNameService.Get(this.ServiceType);

        private string accountName;
        public string AccountName
        {
            get
            {
                return this.accountName;
            }

            set
            {
                // Skipping equal values keeps bindings from receiving change events when the same
                // name is assigned again.
                if (this.accountName != value)
                {
                    this.accountName = value;
                    this.RaisePropertyChanged(() => this.AccountName);
                    // IsLoggedIn is computed from AccountName, so it has no setter of its own and
                    // must be raised here for bound views to refresh it.
                    this.RaisePropertyChanged(() => this.IsLoggedIn);
                }
            }
        }

        /// <summary>
        /// Fixed identifier per service type for UI automation; for example DROPBOX yields
        /// "ListBox_CloudService_Item_DropBox", and a type not listed falls through to the
        /// undefined value below.
        /// </summary>
        public string AutomationID
        {
            get
            {
                switch (this.ServiceType)
                {
                    case CloudServiceType.DROPBOX:
                        return "ListBox_CloudService_Item_DropBox";
                    case CloudServiceType.EVERNOTE:
                        return "ListBox_CloudService_Item_EverNote";
                    case CloudServiceType.GOOGLE_DRIVE:
                        return "ListBox_CloudService_Item_GoogleDrive";
                    case CloudServiceType.ONE_DRIVE:
                        return "ListBox_CloudService_Item_OneDrive";
                    case CloudServiceType.OUTLOOK:
                        return "ListBox_CloudService_Item_Outlook";
                    case CloudServiceType.SHAREPOINT_ONLINE:
                        return "ListBox_CloudService_Item_SharePointOnline";
                }

                return "CloudService_Undefined";
            }
        }

        /// <summary>
        /// Same six-way mapping as AutomationID, giving the login button identifier, with its own
        /// undefined fallback.
        /// </summary>
        public string LoginBtnAutomationID
        {
            get
            {
                switch (this.ServiceType)
                {
                    case CloudServiceType.DROPBOX:
                        return "CloudService_DropBox_Button_Login";
                    case CloudServiceType.EVERNOTE:
                        return "CloudService_EverNote_Button_Login";
                    case CloudServiceType.GOOGLE_DRIVE:
                        return "CloudService_GoogleDrive_Button_Login";
                    case CloudServiceType.ONE_DRIVE:
                        return "CloudService_OneDrive_Button_Login";
                    case CloudServiceType.OUTLOOK:
                        return "CloudService_Outlook_Button_Login";
                    case CloudServiceType.SHAREPOINT_ONLINE:
                        return "CloudService_SharePointOnline_Button_Login";
                }

                return "CloudService_Undefined_Button_Login";
            }
        }

        /// <summary>
        /// Logout button identifier, mapped the same way; an unlisted type returns the undefined
        /// logout identifier.
        /// </summary>
        public string LogoutBtnAutomationID
        {
            get
            {
                switch (this.ServiceType)
                {
                    case CloudServiceType.DROPBOX:
                       return "CloudService_DropBox_Button_Logout";
                    case CloudServiceType.EVERNOTE:
                        return "CloudService_EverNote_Button_Logout";
                    case CloudServiceType.GOOGLE_DRIVE:
                        return "CloudService_GoogleDrive_Button_Logout";
                    case CloudServiceType.ONE_DRIVE:
                        return "CloudService_OneDrive_Button_Logout";
                    case CloudServiceType.OUTLOOK:
                        return "CloudService_Outlook_Button_Logout";
                    case CloudServiceType.SHAREPOINT_ONLINE:
                        return "CloudService_SharePointOnline_Button_Logout";
                }

                return "CloudService_Undefined_Button_Logout";
            }
        }

        /// <summary>
        /// Identifier for the account status text, with the same fallback rule for unlisted types.
        /// </summary>
        public string AccountStatusAutomationID
        {
            get
            {
                switch (this.ServiceType)
                {
                    case CloudServiceType.DROPBOX:
                        return "CloudService_DropBox_Text_Status";
                    case CloudServiceType.EVERNOTE:
                        return "CloudService_EverNote_Text_Status";
                    case CloudServiceType.GOOGLE_DRIVE:
                        return "CloudService_GoogleDrive_Text_Status";
                    case CloudServiceType.ONE_DRIVE:
                        return "CloudService_OneDrive_Text_Status";
                    case CloudServiceType.OUTLOOK:
                        return "CloudService_Outlook_Text_Status";
                    case CloudServiceType.SHAREPOINT_ONLINE:
                        return "CloudService_SharePointOnline_Text_Status";
                }

                return "CloudService_Undefined_Text_Status";
            }
        }

        /// <summary>
        /// Raises both notifications whether or not the account name changed, so views re-read the
        /// values when the setter's equality check would suppress the events.
        /// </summary>
        public void ForceRaisePropertyChanged()
        {
            this.RaisePropertyChanged(() => this.AccountName);
            this.RaisePropertyChanged(() => this.IsLoggedIn);
        }

        /// <summary>
        /// True only when AccountName is neither null nor empty.
        /// </summary>
        public bool IsLoggedIn => !string.IsNullOrEmpty(this.AccountName);
    }
}
