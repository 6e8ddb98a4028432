namespace Elravo.UI.Wpf.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elravo.UI.Wpf.Properties_ZX.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry. You have no permission to overwrite the access destination. Please change the access destination..
        /// </summary>
        public static string APP_ACCESS_UNAUTHORIZED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission error.
        /// </summary>
        public static string APP_ACCESS_UNAUTHORIZED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry. You have no permission to overwrite the access destination. Please change the access destination and try again..
        /// </summary>
        public static string APP_ACCESS_UNAUTHORIZED_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry. You have no permission to write to the access destination. Please change the access destination..
        /// </summary>
        public static string APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission error.
        /// </summary>
        public static string APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Setting.
        /// </summary>
        public static string APP_ACCOUNT_SETTINGS {
            get {
                return ResourceManager.GetString("APP_ACCOUNT_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account volume.
        /// </summary>
        public static string APP_ACCOUNT_VOLUME {
            get {
                return ResourceManager.GetString("APP_ACCOUNT_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account is NOT registered..
        /// </summary>
        public static string APP_ACCOUNTISNOT_REGISTERED {
            get {
                return ResourceManager.GetString("APP_ACCOUNTISNOT_REGISTERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string APP_ALLSETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %1 | Setting.
        /// </summary>
        public static string APP_ALLSETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I agree.
        /// </summary>
        public static string APP_APPLICATION_IMPROVEMENT_AGREE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_IMPROVEMENT_AGREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An internal application error occurred..
        /// </summary>
        public static string APP_APPLICATION_INTERNAL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_INTERNAL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application internal error.
        /// </summary>
        public static string APP_APPLICATION_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application name.
        /// </summary>
        public static string APP_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is not enough space on the Application..
        /// </summary>
        public static string APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application not exist error.
        /// </summary>
        public static string APP_APPLICATION_NOT_EXISTS_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NOT_EXISTS_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You canceled the sign-in..
        /// </summary>
        public static string APP_AUTH_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("APP_AUTH_CANCEL_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sign-in Cancellation.
        /// </summary>
        public static string APP_AUTH_CANCEL_TITLE {
            get {
                return ResourceManager.GetString("APP_AUTH_CANCEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication complete.
        /// </summary>
        public static string APP_AUTH_COMPLETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_AUTH_COMPLETE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return to PSC Utility after authentication.
        /// </summary>
        public static string APP_AUTH_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("APP_AUTH_COMPLETE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication error. Please review your account..
        /// </summary>
        public static string APP_AUTHENTICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_AUTHENTICATION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication error.
        /// </summary>
        public static string APP_AUTHENTICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string APP_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelling..
        /// </summary>
        public static string APP_CANCELING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CANCELING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to proceed with the operation..
        /// </summary>
        public static string APP_CAPABILITY_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CAPABILITY_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capability Error.
        /// </summary>
        public static string APP_CAPABILITY_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_CAPABILITY_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string APP_CLOSE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CLOSE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_CLOUDSERVICE_NAME {
            get {
                return ResourceManager.GetString("APP_CLOUDSERVICE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error has occured during communication with the printer..
        /// </summary>
        public static string APP_COMMUNICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_COMMUNICATION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Error.
        /// </summary>
        public static string APP_COMMUNICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_COMMUNICATION_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string APP_COMPLETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_COMPLETE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Workflow.
        /// </summary>
        public static string APP_CREATE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CREATE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string APP_DELETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DELETE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deselect all.
        /// </summary>
        public static string APP_DESELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deselect all.
        /// </summary>
        public static string APP_DESELECT_ALL_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destruct.
        /// </summary>
        public static string APP_DESTRUCTION_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESTRUCTION_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified directory of the access destination does not exist. Please specify the existing directory..
        /// </summary>
        public static string APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory not found error.
        /// </summary>
        public static string APP_DIRECTORY_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified directory of the access destination does not exist. Please specify the existing directory and try again..
        /// </summary>
        public static string APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified directory of the access destination does not exist. Please specify the existing directory..
        /// </summary>
        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory not found error.
        /// </summary>
        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk space of the access destination is insufficient. Please delete unnecessary files and retry..
        /// </summary>
        public static string APP_DISK_FULL_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No disk space error.
        /// </summary>
        public static string APP_DISK_FULL_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The drive specified in access destination is not ready. Please check the access destination..
        /// </summary>
        public static string APP_DRIVE_NOT_READY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive not ready error.
        /// </summary>
        public static string APP_DRIVE_NOT_READY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string APP_EDIT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_EDIT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I agree.
        /// </summary>
        public static string APP_EULA_AGREE {
            get {
                return ResourceManager.GetString("APP_EULA_AGREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End-User License Agreement.
        /// </summary>
        public static string APP_EULA_BODY {
            get {
                return ResourceManager.GetString("APP_EULA_BODY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EULA.
        /// </summary>
        public static string APP_EULA_VERSION {
            get {
                return ResourceManager.GetString("APP_EULA_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %1 | End-User License Agreement.
        /// </summary>
        public static string APP_EULA_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_EULA_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        public static string APP_EXPORT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_EXPORT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Workflow Error.
        /// </summary>
        public static string APP_EXPORT_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_EXPORT_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Setting.
        /// </summary>
        public static string APP_EXPORTSETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_EXPORTSETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to write because the file size exceeds the limit..
        /// </summary>
        public static string APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Size Overflow.
        /// </summary>
        public static string APP_FILE_SIZE_TOOLARGE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_FILE_SIZE_TOOLARGE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        public static string APP_FINISH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_FINISH_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSC Utility.
        /// </summary>
        public static string APP_FULLPACKAGE_NAME {
            get {
                return ResourceManager.GetString("APP_FULLPACKAGE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to export the file..
        /// </summary>
        public static string APP_GENERIC_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to open the file..
        /// </summary>
        public static string APP_GENERIC_FILE_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_FILE_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File open error.
        /// </summary>
        public static string APP_GENERIC_FILE_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_FILE_OPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred during writing..
        /// </summary>
        public static string APP_GENERIC_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Error.
        /// </summary>
        public static string APP_GENERIC_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to See Readme.
        /// </summary>
        public static string APP_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_HELP_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Resolution.
        /// </summary>
        public static string APP_HIGH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_HIGH_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initializing..
        /// </summary>
        public static string APP_INITIALIZING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_INITIALIZING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Error.
        /// </summary>
        public static string APP_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch iPrint&amp;Scan.
        /// </summary>
        public static string APP_LAUNCH_IPS_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LAUNCH_IPS_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to launch the mailer. Please check the settings in OS. Relay the contents as follows..
        /// </summary>
        public static string APP_LAUNCH_MAILER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch mailer error..
        /// </summary>
        public static string APP_LAUNCH_MAILER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to can not boot because the other application is already running..
        /// </summary>
        public static string APP_LAUNCH_OTHER_APP_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch Other Application.
        /// </summary>
        public static string APP_LAUNCH_OTHER_APP_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Resolution.
        /// </summary>
        public static string APP_LOW_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LOW_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move it up a level.
        /// </summary>
        public static string APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server can not be accessed. If you must go through a proxy server, set the access destination by proxy. You must also check whether the access destination is valid..
        /// </summary>
        public static string APP_NETWORK_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NETWORK_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Error.
        /// </summary>
        public static string APP_NETWORK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_NETWORK_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A new version (Ver.%1) has been released. Would you like to update the application?.
        /// </summary>
        public static string APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string APP_NEXT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NEXT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string APP_NO_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NO_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is insufficient disk space to execute the program..
        /// </summary>
        public static string APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capacity shortage.
        /// </summary>
        public static string APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t show this message again.
        /// </summary>
        public static string APP_NOT_SHOW_NEXTTIME_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_SHOW_NEXTTIME_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download now.
        /// </summary>
        public static string APP_NOW_DOWNLOAD_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NOW_DOWNLOAD_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OFF.
        /// </summary>
        public static string APP_OFF {
            get {
                return ResourceManager.GetString("APP_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string APP_OK_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OK_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ON.
        /// </summary>
        public static string APP_ON {
            get {
                return ResourceManager.GetString("APP_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string APP_OPEN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Website.
        /// </summary>
        public static string APP_OPEN_SUPPORTSITE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_SUPPORTSITE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directly connect to the cloud service and print the saved Workflow after the saving.
        /// </summary>
        public static string APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You reached an upper limit of file quantity on the access destination. Please delete unnecessary files and retry..
        /// </summary>
        public static string APP_PAGESCOUNT_INVALID_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File upper limit error.
        /// </summary>
        public static string APP_PAGESCOUNT_INVALID_TITLE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot save information without unencrypted password..
        /// </summary>
        public static string APP_PASSWORD_EMPTY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save the result.
        /// </summary>
        public static string APP_PASSWORD_EMPTY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;New password for encrypt&apos; and &apos;New password for encrypt (confirm)&apos; must be the same..
        /// </summary>
        public static string APP_PASSWORD_MISMATCH_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save the result.
        /// </summary>
        public static string APP_PASSWORD_MISMATCH_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The access destination file name or the directory name is too long. Specify a file name or the directory name of 260 bytes or less including the absolute path..
        /// </summary>
        public static string APP_PATH_TOO_LONG_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path too long error.
        /// </summary>
        public static string APP_PATH_TOO_LONG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The access destination filename or directory name is too long. Specify a filename or directory name of 260 bytes or less including the absolute path..
        /// </summary>
        public static string APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified path string/file name/directory name is longer than the maximum length defined by the system. Specify a filename or directory name of 260 bytes or less including the absolute path..
        /// </summary>
        public static string APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path too long error.
        /// </summary>
        public static string APP_PATH_TOO_LONG_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Down.
        /// </summary>
        public static string APP_PREVIEW_SCALE_DOWN_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_SCALE_DOWN_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Up.
        /// </summary>
        public static string APP_PREVIEW_SCALE_UP_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_SCALE_UP_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the Privacy Policy text.
        /// </summary>
        public static string APP_PRIVACYPOLICY_BODY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Update: October 1, 2021.
        /// </summary>
        public static string APP_PRIVACYPOLICY_VERSION {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Privacy Policy.
        /// </summary>
        public static string APP_PRIVACYPOLYCY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %1 | Privacy Policy.
        /// </summary>
        public static string APP_PRIVACYPOLYCY_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing.
        /// </summary>
        public static string APP_PROCESSING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_PROCESSING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In processing.
        /// </summary>
        public static string APP_PROCESSING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy server authentication failed. Set the proxy server authentication.
        /// </summary>
        public static string APP_PROXY_AUTHENTICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PROXY_AUTHENTICATION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Authentication Error.
        /// </summary>
        public static string APP_PROXY_AUTHENTICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PROXY_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PushScanTool.
        /// </summary>
        public static string APP_PUSHSCANTOOL_NAME {
            get {
                return ResourceManager.GetString("APP_PUSHSCANTOOL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release.
        /// </summary>
        public static string APP_RELEASE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_RELEASE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to previous menu.
        /// </summary>
        public static string APP_RETURN_TO_HOME_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_RETURN_TO_HOME_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert to default.
        /// </summary>
        public static string APP_REVERT_TO_DEFAULT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_REVERT_TO_DEFAULT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string APP_SAVE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SAVE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string APP_SEARCH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SEARCH_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string APP_SELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string APP_SELECT_ALL_TOOPTIP {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_TOOPTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server does not respond. Please check the server connection or the printer status..
        /// </summary>
        public static string APP_SERVER_ACCESS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enable the internet connection setting because an access for url start with &quot;print&quot; and url start with &quot;scan&quot; are needed..
        /// </summary>
        public static string APP_SERVER_ACCESS_ERROR_MESSAGE_2 {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_MESSAGE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Error.
        /// </summary>
        public static string APP_SERVER_ACCESS_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An internal server error has occurred, or the destination printer does not have Internet connectivity. Please check the printer&apos;s settings and please try again..
        /// </summary>
        public static string APP_SERVER_INTERNAL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SERVER_INTERNAL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Internal Error.
        /// </summary>
        public static string APP_SERVER_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SERVER_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropbox.
        /// </summary>
        public static string APP_SERVICE_TYPE_DROPBOX {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_DROPBOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Drive.
        /// </summary>
        public static string APP_SERVICE_TYPE_GOOGLEDRIVE {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_GOOGLEDRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive.
        /// </summary>
        public static string APP_SERVICE_TYPE_ONEDRIVE {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_ONEDRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance.
        /// </summary>
        public static string APP_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance.
        /// </summary>
        public static string APP_SETTING_OPEN_DIALOG_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_OPEN_DIALOG_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %1 | Maintenance.
        /// </summary>
        public static string APP_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication failed. Specify the correct account..
        /// </summary>
        public static string APP_SHAREPOINT_AUTHENTICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_AUTHENTICATION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business Authentication Error.
        /// </summary>
        public static string APP_SHAREPOINT_AUTHENTICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating the connection failed. Check the connection status of this software and the connection status of the enterprise cloud..
        /// </summary>
        public static string APP_SHAREPOINT_CONNECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_CONNECTION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business Connection Error.
        /// </summary>
        public static string APP_SHAREPOINT_CONNECTION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_CONNECTION_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify URL..
        /// </summary>
        public static string APP_SHAREPOINT_EMPTY_URL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_EMPTY_URL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business URL Error.
        /// </summary>
        public static string APP_SHAREPOINT_EMPTY_URL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_EMPTY_URL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many files in the folder. WARNING: 5,000 items limit..
        /// </summary>
        public static string APP_SHAREPOINT_FILE_TOOMANY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_FILE_TOOMANY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business File Quantity Error.
        /// </summary>
        public static string APP_SHAREPOINT_FILE_TOOMANY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_FILE_TOOMANY_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occured while operating OneDrive for Business..
        /// </summary>
        public static string APP_SHAREPOINT_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An internal OneDrive for Business error has occured..
        /// </summary>
        public static string APP_SHAREPOINT_INTERNAL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_INTERNAL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business Internal Error.
        /// </summary>
        public static string APP_SHAREPOINT_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File size partially exceeds the free space in OneDrive for Business. Check the free space and retry..
        /// </summary>
        public static string APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business Capacity Error.
        /// </summary>
        public static string APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service has been stopped or has not been started..
        /// </summary>
        public static string APP_SHAREPOINT_UNSUPPORTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_UNSUPPORTED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business Unsupported Error.
        /// </summary>
        public static string APP_SHAREPOINT_UNSUPPORTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_UNSUPPORTED_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business Upload Error.
        /// </summary>
        public static string APP_SHAREPOINT_UPLOAD_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_UPLOAD_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL is not correct..
        /// </summary>
        public static string APP_SHAREPOINT_URL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_URL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL Error.
        /// </summary>
        public static string APP_SHAREPOINT_URL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_URL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneDrive for Business Verify Connection Error.
        /// </summary>
        public static string APP_SHAREPOINT_VERIFYCONNECTION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_VERIFYCONNECTION_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sign in.
        /// </summary>
        public static string APP_SIGN_IN {
            get {
                return ResourceManager.GetString("APP_SIGN_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sign out.
        /// </summary>
        public static string APP_SIGN_OUT {
            get {
                return ResourceManager.GetString("APP_SIGN_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to During the operation, account information will be retrieved from each service..
        /// </summary>
        public static string APP_SIGNIN_CHECK_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SIGNIN_CHECK_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sign In.
        /// </summary>
        public static string APP_SIGNIN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SIGNIN_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Update.
        /// </summary>
        public static string APP_SOFTWARE_UPDATE_TITLE {
            get {
                return ResourceManager.GetString("APP_SOFTWARE_UPDATE_TITLE", resourceCulture);
            }
        }
    }
}
