// Keys only (no .resx is tracked), written from the callers that read Elravo.UI.Resources.PCL.OEM.Strings (015's SecureScanViewModel, 006 the Mac front end); the same plain ResourceManager style as Strings/Resources.cs.
namespace Elravo.UI.Resources.PCL.OEM.Strings {
    /// <summary>
    /// Exposes localized strings for the OEM string table as read-only static properties. Every
    /// property passes its own name, as an exact key, to ResourceManager.GetString along with the
    /// shared resourceCulture. All members are static. The internal constructor means code outside
    /// this assembly cannot create an instance, although none is needed. The two view controllers
    /// in this program read these properties once, while they build captions and bindings.
    /// </summary>
    public class Resources {
        
        /// <summary>
        /// Stays null until the ResourceManager getter first runs. After that, every string
        /// property reuses the same manager. There is no lock. If two threads make the first read
        /// at once, each may build a manager and the later assignment replaces the earlier one.
        /// Both are built from the same base name and assembly, so either one resolves the same
        /// keys.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Starts as null and changes only through the Culture setter. Every property passes this
        /// field to GetString. A null culture makes ResourceManager use the current thread's
        /// CurrentUICulture, so until something sets Culture, the text follows the UI language of
        /// whichever thread reads the property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal and empty. Every useful member is static, so an instance carries no state of
        /// its own.
        /// </summary>
        internal Resources() {
        }
        
        /// <summary>
        /// Every string property reads its manager through this getter, so the first string read
        /// anywhere in the program triggers the lazy construction below.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals is used instead of == so that an operator overload cannot change
                // the null test. The manager is built only on the first call that finds the field
                // empty.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded string table in
                    // the assembly that holds this type. Satellite assemblies for other cultures
                    // are found relative to typeof(Resources).Assembly. If no resources exist
                    // under this name anywhere in the culture fallback chain, GetString throws
                    // MissingManifestResourceException instead of returning null.
                    resourceMan = new global::System.Resources.ResourceManager("Elravo.UI.Resources.PCL.OEM.Strings.Resources", typeof(Resources).Assembly);
                }
                // Later calls return the cached instance, so repeated property reads do not build
                // a new manager. ResourceManager keeps the resource sets it has already loaded for
                // each culture.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the lookup culture for every property in this class at once, since they all
        /// share resourceCulture. A null value falls back to the thread's CurrentUICulture.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Setting a culture changes only reads made after the assignment. Captions already
            // copied into controls, such as the button titles set in InitializeViews, keep their
            // old text until that code runs again.
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The first six properties are not in the alphabetical order that the rest of the first
        /// run follows. Order has no effect on lookup, because each property names its key
        /// directly.
        /// </summary>
        public static string APP_AUTHENTICATION_ERROR_TITLE {
            get {
                // This lookup pattern is shared by every property below. The culture is resolved,
                // and if that culture has no entry, ResourceManager walks the parent cultures and
                // then the neutral resources. The result is null when no level has the key. If the
                // entry exists but is not a string, GetString throws InvalidOperationException.
                return ResourceManager.GetString("APP_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The SCN_SECURESCAN_ keys here and at SCN_SECURESCAN_ACCOUNTLOCK_ERROR further down are
        /// separate entries. Sharing a prefix does not group them in the lookup.
        /// </summary>
        public static string SCN_SECURESCAN_ANOTHERUSER_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_ANOTHERUSER_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The NOTSFL and SFL titles are two distinct keys. Reading one never falls back to the
        /// other when an entry is absent.
        /// </summary>
        public static string SCN_SECURESCAN_NOTSFL_TITLE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_NOTSFL_TITLE", resourceCulture);
            }
        }

        public static string SCN_SECURESCAN_NOTSFL_USERINFO_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_NOTSFL_USERINFO_ERROR", resourceCulture);
            }
        }

        public static string SCN_SECURESCAN_SFL_TITLE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_SFL_TITLE", resourceCulture);
            }
        }

        public static string SCN_SECURESCAN_USERINFO_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_USERINFO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The key text must match the stored entry character for character.
        /// ResourceManager.IgnoreCase defaults to false, so an entry stored in a different case
        /// returns null here.
        /// </summary>
        public static string APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_ACCOUNTISNOT_REGISTERED {
            get {
                return ResourceManager.GetString("APP_ACCOUNTISNOT_REGISTERED", resourceCulture);
            }
        }

        public static string APP_ACCOUNT_VOLUME {
            get {
                return ResourceManager.GetString("APP_ACCOUNT_VOLUME", resourceCulture);
            }
        }

        public static string APP_ALLSETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_FUNCTION", resourceCulture);
            }
        }

        public static string APP_ALLSETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_WINDOWTITLE", resourceCulture);
            }
        }

        public static string APP_APPLICATION_IMPROVEMENT_AGREE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_IMPROVEMENT_AGREE", resourceCulture);
            }
        }

        public static string APP_APPLICATION_INTERNAL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_INTERNAL_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Title and message keys such as this pair are looked up independently. A translation that
        /// has only one of the two shows the other from the parent or neutral culture, or as null
        /// if no level has it.
        /// </summary>
        public static string APP_APPLICATION_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NAME", resourceCulture);
            }
        }

        public static string APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_APPLICATION_NOT_EXISTS_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NOT_EXISTS_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_AUTHENTICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_AUTHENTICATION_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_AUTH_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("APP_AUTH_CANCEL_MESSAGE", resourceCulture);
            }
        }

        public static string APP_AUTH_CANCEL_TITLE {
            get {
                return ResourceManager.GetString("APP_AUTH_CANCEL_TITLE", resourceCulture);
            }
        }

        public static string APP_BUTTON_NAME {
            get {
                return ResourceManager.GetString("APP_BUTTON_NAME", resourceCulture);
            }
        }

        /// <summary>
        /// This getter is read twice in the shown code: for the Cancel button title in the
        /// scan-to-email dialog and for the Cancel button title on the workflow edit screen. Each
        /// controller reads it once in InitializeViews, so each button keeps the text from the
        /// culture in effect at that moment.
        /// </summary>
        public static string APP_CANCEL_FUNCTION {
            get {
                // A null result assigned to NSButton.Title would leave the button with no caption.
                // The controllers do not check the value before using it.
                return ResourceManager.GetString("APP_CANCEL_FUNCTION", resourceCulture);
            }
        }

        public static string APP_CAPABILITY_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CAPABILITY_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_CAPABILITY_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_CAPABILITY_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter in this class it has no setter, so callers cannot replace the text.
        /// Only the resources and the Culture property decide what it returns.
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

        public static string APP_COMMUNICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_COMMUNICATION_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_COMMUNICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_COMMUNICATION_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_COMPLETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_COMPLETE_FUNCTION", resourceCulture);
            }
        }

        public static string APP_CREATE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CREATE_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// Each read performs a new dictionary lookup through ResourceManager. Code that needs the
        /// text many times can keep the returned string, but it will then miss a later change of
        /// Culture.
        /// </summary>
        public static string APP_DELETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DELETE_FUNCTION", resourceCulture);
            }
        }

        public static string APP_DIRECTORY_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_DISCARD_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DISCARD_FUNCTION", resourceCulture);
            }
        }

        public static string APP_DISK_FULL_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_DRIVE_NOT_READY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_DRIVE_NOT_READY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The key is the property's own name in quotes. Renaming the property while leaving the
        /// literal unchanged keeps the lookup working, but changing the literal alone points it at
        /// a different entry.
        /// </summary>
        public static string APP_EDIT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_EDIT_FUNCTION", resourceCulture);
            }
        }

        public static string APP_EXPORT_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_EXPORT_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_FINISH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_FINISH_FUNCTION", resourceCulture);
            }
        }

        public static string APP_FULLPACKAGE_NAME {
            get {
                return ResourceManager.GetString("APP_FULLPACKAGE_NAME", resourceCulture);
            }
        }

        public static string APP_GENERIC_FILE_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_FILE_OPEN_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_GENERIC_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_GENERIC_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_HIGH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_HIGH_FUNCTION", resourceCulture);
            }
        }

        public static string APP_LAUNCH_MAILER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_LAUNCH_MAILER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_LAUNCH_OTHER_APP_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_MESSAGE", resourceCulture);
            }
        }

        public static string APP_LAUNCH_OTHER_APP_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_TITLE", resourceCulture);
            }
        }

        public static string APP_LOW_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LOW_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// Used as the Next button title on the workflow edit screen. That button also has Return
        /// as its key equivalent, and its Enabled state follows DoCommand.Executable, so the
        /// caption shows even while Return does nothing.
        /// </summary>
        public static string APP_NEXT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NEXT_FUNCTION", resourceCulture);
            }
        }

        public static string APP_NOT_SHOW_NEXTTIME_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_SHOW_NEXTTIME_MESSAGE", resourceCulture);
            }
        }

        public static string APP_NO_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NO_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// APP_OFF and APP_ON are separate keys, with no link to each other in the lookup.
        /// </summary>
        public static string APP_OFF {
            get {
                return ResourceManager.GetString("APP_OFF", resourceCulture);
            }
        }

        public static string APP_OK_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OK_FUNCTION", resourceCulture);
            }
        }

        public static string APP_ON {
            get {
                return ResourceManager.GetString("APP_ON", resourceCulture);
            }
        }

        public static string APP_OPEN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_FUNCTION", resourceCulture);
            }
        }

        public static string APP_OPEN_SUPPORTSITE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_SUPPORTSITE_FUNCTION", resourceCulture);
            }
        }

        public static string APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION", resourceCulture);
            }
        }

        public static string APP_PAGESCOUNT_INVALID_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_MESSAGE", resourceCulture);
            }
        }

        public static string APP_PAGESCOUNT_INVALID_TITLE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_TITLE", resourceCulture);
            }
        }

        public static string APP_PASSWORD {
            get {
                return ResourceManager.GetString("APP_PASSWORD", resourceCulture);
            }
        }

        public static string APP_PASSWORD_EMPTY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_PASSWORD_EMPTY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_PASSWORD_MISMATCH_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_PASSWORD_MISMATCH_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The body text and its sub-section keys below are separate entries, each fetched with its
        /// own call, so callers put the sections together themselves.
        /// </summary>
        public static string APP_PRIVACYPOLICY_BODY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLICY_BODY_HOW_WE_SHARE_YOUR_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_HOW_WE_SHARE_YOUR_DATA", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLICY_BODY_HOW_WE_STORE_YOUR_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_HOW_WE_STORE_YOUR_DATA", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLICY_BODY_HOW_WE_USE_YOUR_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_HOW_WE_USE_YOUR_DATA", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLICY_BODY_STORAGE_OF_INFORMATION {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_STORAGE_OF_INFORMATION", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLICY_BODY_USAGE_OF_GOOGLE_ANALYTICS {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_USAGE_OF_GOOGLE_ANALYTICS", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLICY_BODY_USAGE_OF_YOUR_GOOGLE_USER_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_USAGE_OF_YOUR_GOOGLE_USER_DATA", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLICY_BODY_WHAT_DATA_WE_COLLECT {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_WHAT_DATA_WE_COLLECT", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written. A lookup under any other spelling finds a different
        /// entry or none.
        /// </summary>
        public static string APP_PRIVACYPOLYCY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY", resourceCulture);
            }
        }

        public static string APP_PRIVACYPOLYCY_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY_WINDOWTITLE", resourceCulture);
            }
        }

        public static string APP_PUSHSCANTOOL_NAME {
            get {
                return ResourceManager.GetString("APP_PUSHSCANTOOL_NAME", resourceCulture);
            }
        }

        public static string APP_RELEASE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_RELEASE_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// Supplies the Default button title in the scan-to-email dialog. That button runs
        /// SetToDefaultCommand. The view model can then change SelectedFileTypeIndex, which the
        /// dialog's PropertyChanged handler copies back into the file-type popup.
        /// </summary>
        public static string APP_REVERT_TO_DEFAULT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_REVERT_TO_DEFAULT_FUNCTION", resourceCulture);
            }
        }

        public static string APP_SAVE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SAVE_FUNCTION", resourceCulture);
            }
        }

        public static string APP_SEARCH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SEARCH_FUNCTION", resourceCulture);
            }
        }

        public static string APP_SERVER_ACCESS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_SERVER_ACCESS_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_SERVICE_TYPE_DROPBOX {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_DROPBOX", resourceCulture);
            }
        }

        public static string APP_SERVICE_TYPE_GOOGLEDRIVE {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_GOOGLEDRIVE", resourceCulture);
            }
        }

        public static string APP_SERVICE_TYPE_ONEDRIVE {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_ONEDRIVE", resourceCulture);
            }
        }

        public static string APP_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// Supplies the title of the option button in the scan-to-email dialog. The title is set
        /// once, but the button's Hidden state is bound to the inverse of
        /// FileTypeOptionAvaiablility, so the caption is visible only while the selected file type
        /// has options.
        /// </summary>
        public static string APP_SETTING_OPEN_DIALOG_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_OPEN_DIALOG_FUNCTION", resourceCulture);
            }
        }

        public static string APP_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_SETTING_WINDOWTITLE", resourceCulture);
            }
        }

        public static string APP_SIGN_IN {
            get {
                return ResourceManager.GetString("APP_SIGN_IN", resourceCulture);
            }
        }

        public static string APP_SIGN_OUT {
            get {
                return ResourceManager.GetString("APP_SIGN_OUT", resourceCulture);
            }
        }

        public static string APP_START_FUNCTION {
            get {
                return ResourceManager.GetString("APP_START_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// The _MAC suffix is part of the key. The lookup does not choose between platform variants
        /// of an entry.
        /// </summary>
        public static string APP_UNUSABLE_CHARACTER_MAC {
            get {
                return ResourceManager.GetString("APP_UNUSABLE_CHARACTER_MAC", resourceCulture);
            }
        }

        public static string APP_USERNAME {
            get {
                return ResourceManager.GetString("APP_USERNAME", resourceCulture);
            }
        }

        public static string APP_YES_FUNCTION {
            get {
                return ResourceManager.GetString("APP_YES_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// The BTNREG_ keys are five independent entries. The class imposes no order or link
        /// between guidance, guide, error and setup texts.
        /// </summary>
        public static string BTNREG_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_GUIDANCE_MESSAGE", resourceCulture);
            }
        }

        public static string BTNREG_GUIDE_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_GUIDE_MESSAGE", resourceCulture);
            }
        }

        public static string BTNREG_NOTSETTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_NOTSETTING_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string BTNREG_NOTSETTING_SAVED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("BTNREG_NOTSETTING_SAVED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string BTNREG_SETUP_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_SETUP_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The CPY_ keys begin here and continue in this first run as far as
        /// CPY_WRONG_PAPER_SIZE_ERROR_TITLE. CPY_ENLARGE_REDUCE, CPY_MAGNIFICATION and
        /// CPY_OTHER_SETTINGS appear in the later run, but lookup does not depend on where a
        /// property sits.
        /// </summary>
        public static string CPY_BLACKONLY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_BLACKONLY_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_BLACKONLY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_BLACKONLY_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_CANNOT_COPY_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_CANNOT_COPY_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_CANNOT_COPY_TITLE {
            get {
                return ResourceManager.GetString("CPY_CANNOT_COPY_TITLE", resourceCulture);
            }
        }

        public static string CPY_CANTDETECT_INK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_CANTDETECT_INK_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_CONTINUE_FUNCTION {
            get {
                return ResourceManager.GetString("CPY_CONTINUE_FUNCTION", resourceCulture);
            }
        }

        public static string CPY_COPY_GUIDE_PAPER_SET_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_COPY_GUIDE_PAPER_SET_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_COVEROPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_COVEROPEN_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_COVEROPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_COVEROPEN_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_CUSTOM_MAGNIFICATION {
            get {
                return ResourceManager.GetString("CPY_CUSTOM_MAGNIFICATION", resourceCulture);
            }
        }

        public static string CPY_DENSITY {
            get {
                return ResourceManager.GetString("CPY_DENSITY", resourceCulture);
            }
        }

        public static string CPY_FIT_TO_PAGE {
            get {
                return ResourceManager.GetString("CPY_FIT_TO_PAGE", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION", resourceCulture);
            }
        }

        /// <summary>
        /// The digits are part of the key text. The class does no number formatting, so the
        /// returned string is whatever the resource entry holds for the resolved culture.
        /// </summary>
        public static string CPY_FIXED_MAGNIFICATION_141 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_141", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_186 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_186", resourceCulture);
            }
        }

        /// <summary>
        /// The _INCH variants are separate keys. Choosing between a variant and its plain key is
        /// left to callers, since nothing here picks a unit.
        /// </summary>
        public static string CPY_FIXED_MAGNIFICATION_186_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_186_INCH", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_198 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_198", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_198_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_198_INCH", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_46 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_46", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_46_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_46_INCH", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_47 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_47", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_47_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_47_INCH", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_69 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_69", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_93 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_93", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_97 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_97", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_SCALE {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_SCALE", resourceCulture);
            }
        }

        public static string CPY_FIXED_MAGNIFICATION_TO {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_TO", resourceCulture);
            }
        }

        public static string CPY_LAYOUT {
            get {
                return ResourceManager.GetString("CPY_LAYOUT", resourceCulture);
            }
        }

        /// <summary>
        /// The layout keys are separate entries. The class keeps no list of them, so callers that
        /// offer a choice among them must name each property themselves.
        /// </summary>
        public static string CPY_LAYOUT_2IN1_ID_HORIZONTAL {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_ID_HORIZONTAL", resourceCulture);
            }
        }

        public static string CPY_LAYOUT_2IN1_ID_VERTICAL {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_ID_VERTICAL", resourceCulture);
            }
        }

        public static string CPY_LAYOUT_2IN1_LANDSCAPE {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_LANDSCAPE", resourceCulture);
            }
        }

        public static string CPY_LAYOUT_2IN1_PORTRAIT {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_PORTRAIT", resourceCulture);
            }
        }

        public static string CPY_LAYOUT_4IN1_LANDSCAPE {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_4IN1_LANDSCAPE", resourceCulture);
            }
        }

        public static string CPY_LAYOUT_4IN1_PORTRAIT {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_4IN1_PORTRAIT", resourceCulture);
            }
        }

        public static string CPY_LAYOUT_OFF {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_OFF", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written, lowercase x included, because lookups are
        /// case-sensitive by default.
        /// </summary>
        public static string CPY_LAYOUT_POSTER_3x3 {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_POSTER_3x3", resourceCulture);
            }
        }

        public static string CPY_NO_INK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_NO_INK_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_NO_PAPER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_NO_PAPER_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_NO_PAPER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_NO_PAPER_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_PAPER_SIZE {
            get {
                return ResourceManager.GetString("CPY_PAPER_SIZE", resourceCulture);
            }
        }

        public static string CPY_PAPER_TYPE {
            get {
                return ResourceManager.GetString("CPY_PAPER_TYPE", resourceCulture);
            }
        }

        /// <summary>
        /// Returned as stored. The class adds no prefix, suffix or formatting to any value.
        /// </summary>
        public static string CPY_PAPER_TYPE_BP71 {
            get {
                return ResourceManager.GetString("CPY_PAPER_TYPE_BP71", resourceCulture);
            }
        }

        public static string CPY_PAPER_TYPE_OTHER_GLOSY {
            get {
                return ResourceManager.GetString("CPY_PAPER_TYPE_OTHER_GLOSY", resourceCulture);
            }
        }

        public static string CPY_QUALITY {
            get {
                return ResourceManager.GetString("CPY_QUALITY", resourceCulture);
            }
        }

        public static string CPY_QUALITY_BEST {
            get {
                return ResourceManager.GetString("CPY_QUALITY_BEST", resourceCulture);
            }
        }

        public static string CPY_QUALITY_NORMAL {
            get {
                return ResourceManager.GetString("CPY_QUALITY_NORMAL", resourceCulture);
            }
        }

        /// <summary>
        /// Each level of background removal is its own key, so a culture that translates some of
        /// them falls back to the parent or neutral text for the rest, one key at a time.
        /// </summary>
        public static string CPY_REMOVE_BACKGROUND_AUTO {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_AUTO", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_COLOR {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_COLOR", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_HIGH {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_HIGH", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_LOW {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_LOW", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_MEDIUM {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_MEDIUM", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_MONO {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_MONO", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_OFF {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_OFF", resourceCulture);
            }
        }

        public static string CPY_REPLACE_INK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_REPLACE_INK_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_SAME_SCALE {
            get {
                return ResourceManager.GetString("CPY_SAME_SCALE", resourceCulture);
            }
        }

        public static string CPY_START_COPY_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("CPY_START_COPY_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string CPY_WRONG_PAPER_SIZE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_WRONG_PAPER_SIZE_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Tooltip texts come through the same lookup as captions. Nothing here ties a key to the
        /// kind of control that shows it.
        /// </summary>
        public static string DEV_ACCESS_ONLINE_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_ACCESS_ONLINE_HELP_TOOLTIP", resourceCulture);
            }
        }

        /// <summary>
        /// Keys ending in a digit, such as this one, are unrelated to any similarly named key
        /// without the digit. Each is a separate entry.
        /// </summary>
        public static string DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE2", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_PRIVACY_POLICY {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_PRIVACY_POLICY", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_PROGRAM_SETTINGS {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_PROGRAM_SETTINGS", resourceCulture);
            }
        }

        public static string DEV_CANCEL_UAC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_CANCEL_UAC_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_CANCEL_UAC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_CANCEL_UAC_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_INK_CARTRIDGE_MODEL {
            get {
                return ResourceManager.GetString("DEV_INK_CARTRIDGE_MODEL", resourceCulture);
            }
        }

        /// <summary>
        /// Resolved with the shared culture like every other key. A culture that lacks this entry
        /// falls back to the parent and then the neutral text.
        /// </summary>
        public static string DEV_INTERFACE_USB {
            get {
                return ResourceManager.GetString("DEV_INTERFACE_USB", resourceCulture);
            }
        }

        public static string DEV_ISO_SELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_ISO_SELECT_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_ISO_SELECT_VOLUME {
            get {
                return ResourceManager.GetString("DEV_ISO_SELECT_VOLUME", resourceCulture);
            }
        }

        public static string DEV_MACHINE_SETTING_TOOLTIP2 {
            get {
                return ResourceManager.GetString("DEV_MACHINE_SETTING_TOOLTIP2", resourceCulture);
            }
        }

        public static string DEV_MACHINE_SETTING_WINDOWTITLE2 {
            get {
                return ResourceManager.GetString("DEV_MACHINE_SETTING_WINDOWTITLE2", resourceCulture);
            }
        }

        public static string DEV_MOREINFOMATION_VOLUME {
            get {
                return ResourceManager.GetString("DEV_MOREINFOMATION_VOLUME", resourceCulture);
            }
        }

        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_NOT_SELECTED {
            get {
                return ResourceManager.GetString("DEV_NOT_SELECTED", resourceCulture);
            }
        }

        public static string DEV_REMPAGESETTINGS_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_REMPAGESETTINGS_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_REMPAGESETTINGS_VOLUME {
            get {
                return ResourceManager.GetString("DEV_REMPAGESETTINGS_VOLUME", resourceCulture);
            }
        }

        public static string DEV_REMPAGE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_REMPAGE_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        /// This message and the title key below are fetched separately. Showing both takes two
        /// reads, and each can resolve to a different fallback level.
        /// </summary>
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE2", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Supplies the title of the attach button in the scan-to-email dialog. That button runs
        /// EmailCommand, and its Enabled state follows EmailCommand.Executable, so the caption can
        /// appear on a disabled button.
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// The DEV_SCAN_KEY_SETTING_DIALOG_ keys are separate entries. The class never builds one
        /// from another, so each needs its own translation or falls back on its own.
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_LEDMODEL_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_LEDMODEL_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_PC_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_PC_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_WORKFLOW_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SEARCHING_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SEARCHING_DEVICE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Read once in the workflow edit screen's SetBindings, where it is combined with
        /// StringUtil.ColonAndSpace to form a fixed prefix for ConcatStringConverter. The device
        /// name is the only part that updates later. A culture change after binding leaves this
        /// prefix as it was.
        /// </summary>
        public static string DEV_SELECTED_DEVICE {
            get {
                // If this returns null, concatenating it with ColonAndSpace yields ColonAndSpace
                // alone, because C# string concatenation treats null as empty. The device label
                // would then start with just the separator.
                return ResourceManager.GetString("DEV_SELECTED_DEVICE", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_SELECTED {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_SELECTED", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_WINDOWTITLE", resourceCulture);
            }
        }

        public static string DEV_SELECT_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_UNICAST_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_UNICAST_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_UNICAST_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SELECT_UNICAST_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_CONFIRMATION_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_TITLE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Like every property here, it reads no device or process state. It returns only text.
        /// </summary>
        public static string DEV_START_EWS_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_START_EWS_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_START_STATUS_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_START_STATUS_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SUPPORT_LINK {
            get {
                return ResourceManager.GetString("DEV_SUPPORT_LINK", resourceCulture);
            }
        }

        public static string DEV_TONER_CARTRIDGE_MODEL {
            get {
                return ResourceManager.GetString("DEV_TONER_CARTRIDGE_MODEL", resourceCulture);
            }
        }

        public static string DEV_UPDATE_DEVICE_INFO_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_UPDATE_DEVICE_INFO_TOOLTIP", resourceCulture);
            }
        }

        public static string DEV_USAGE_SELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_USAGE_SELECT_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_USAGE_SELECT_VOLUME {
            get {
                return ResourceManager.GetString("DEV_USAGE_SELECT_VOLUME", resourceCulture);
            }
        }

        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// MESSAGE1 and MESSAGE2 are separate keys. Callers that show both must read each one.
        /// </summary>
        public static string HOU_NEED_ADDITIONAL_APP_MESSAGE1 {
            get {
                return ResourceManager.GetString("HOU_NEED_ADDITIONAL_APP_MESSAGE1", resourceCulture);
            }
        }

        public static string HOU_NEED_ADDITIONAL_APP_MESSAGE2 {
            get {
                return ResourceManager.GetString("HOU_NEED_ADDITIONAL_APP_MESSAGE2", resourceCulture);
            }
        }

        public static string HOU_SKIP_ADDITIONAL_APP_MESSAGE1 {
            get {
                return ResourceManager.GetString("HOU_SKIP_ADDITIONAL_APP_MESSAGE1", resourceCulture);
            }
        }

        public static string HOU_SKIP_ADDITIONAL_APP_TITLE {
            get {
                return ResourceManager.GetString("HOU_SKIP_ADDITIONAL_APP_TITLE", resourceCulture);
            }
        }

        public static string HOU_SKIP_ADDTONAL_APP_FUNCTION {
            get {
                return ResourceManager.GetString("HOU_SKIP_ADDTONAL_APP_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// The INF_ keys start here. The prefix has no effect on lookup and is only part of each
        /// key string.
        /// </summary>
        public static string INF_ABOUT_APPLICATION {
            get {
                return ResourceManager.GetString("INF_ABOUT_APPLICATION", resourceCulture);
            }
        }

        public static string INF_APPLICATION_IMPROVEMENT_PROGRAM {
            get {
                return ResourceManager.GetString("INF_APPLICATION_IMPROVEMENT_PROGRAM", resourceCulture);
            }
        }

        public static string INF_CATEGORY_ACCOUNT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_ACCOUNT", resourceCulture);
            }
        }

        public static string INF_CATEGORY_OTHER {
            get {
                return ResourceManager.GetString("INF_CATEGORY_OTHER", resourceCulture);
            }
        }

        public static string INF_CATEGORY_PRODUCT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_PRODUCT", resourceCulture);
            }
        }

        public static string INF_CATEGORY_SCANKEY {
            get {
                return ResourceManager.GetString("INF_CATEGORY_SCANKEY", resourceCulture);
            }
        }

        public static string INF_CATEGORY_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_CATEGORY_WORKFLOW", resourceCulture);
            }
        }

        public static string INF_CONFIRM_LICENSE {
            get {
                return ResourceManager.GetString("INF_CONFIRM_LICENSE", resourceCulture);
            }
        }

        public static string INF_CONFIRM_VERSION {
            get {
                return ResourceManager.GetString("INF_CONFIRM_VERSION", resourceCulture);
            }
        }

        public static string INF_EWS_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_EWS_GUIDANCE_MESSAGE", resourceCulture);
            }
        }

        public static string INF_EWS_GUIDANCE_TITLE {
            get {
                return ResourceManager.GetString("INF_EWS_GUIDANCE_TITLE", resourceCulture);
            }
        }

        public static string INF_INFORMATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }

        public static string INF_LICENSE {
            get {
                return ResourceManager.GetString("INF_LICENSE", resourceCulture);
            }
        }

        /// <summary>
        /// Returned in full as one string. This class does not split long entries such as this one
        /// or load them lazily.
        /// </summary>
        public static string INF_LICENSE_TEXT {
            get {
                return ResourceManager.GetString("INF_LICENSE_TEXT", resourceCulture);
            }
        }

        public static string INF_LICENSE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_LICENSE_WINDOWTITLE", resourceCulture);
            }
        }

        public static string INF_NEED_PUSH_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("INF_NEED_PUSH_SETTING_MESSAGE", resourceCulture);
            }
        }

        public static string INF_NEED_PUSH_SETTING_TITLE {
            get {
                return ResourceManager.GetString("INF_NEED_PUSH_SETTING_TITLE", resourceCulture);
            }
        }

        public static string INF_NEW_FEATURES {
            get {
                return ResourceManager.GetString("INF_NEW_FEATURES", resourceCulture);
            }
        }

        public static string INF_OPEN_GUIDANCE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_OPEN_GUIDANCE_FUNCTION", resourceCulture);
            }
        }

        public static string INF_PRIVACYPOLICY {
            get {
                return ResourceManager.GetString("INF_PRIVACYPOLICY", resourceCulture);
            }
        }

        public static string INF_RECOMMENDED_INFORMATION_MESSAGE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_MESSAGE", resourceCulture);
            }
        }

        public static string INF_RECOMMENDED_INFORMATION_MESSAGE2 {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_MESSAGE2", resourceCulture);
            }
        }

        public static string INF_RECOMMENDED_INFORMATION_TITLE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_TITLE", resourceCulture);
            }
        }

        public static string INF_RECOMMENDED_INFORMATION_TITLE2 {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_TITLE2", resourceCulture);
            }
        }

        public static string INF_RECOMMENDED_INFORMATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }

        public static string INF_REMOTESETUP_NOTINSTALLED_MESSAGE {
            get {
                return ResourceManager.GetString("INF_REMOTESETUP_NOTINSTALLED_MESSAGE", resourceCulture);
            }
        }

        public static string INF_REMOTESETUP_NOTINSTALLED_TITLE {
            get {
                return ResourceManager.GetString("INF_REMOTESETUP_NOTINSTALLED_TITLE", resourceCulture);
            }
        }

        public static string INF_SCANKEY_NO_DEVICES_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_NO_DEVICES_MESSAGE", resourceCulture);
            }
        }

        public static string INF_SCANKEY_OTHERS_TITLE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_OTHERS_TITLE", resourceCulture);
            }
        }

        public static string INF_SCANKEY_SET_BUTTON {
            get {
                return ResourceManager.GetString("INF_SCANKEY_SET_BUTTON", resourceCulture);
            }
        }

        public static string INF_THANKYOU_MESSAGE {
            get {
                return ResourceManager.GetString("INF_THANKYOU_MESSAGE", resourceCulture);
            }
        }

        public static string INF_VERSION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_VERSION_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The INF_WFL_ keys are separate from the WFL_ keys further down. Each property names its
        /// complete key, so prefixes never overlap in the lookup.
        /// </summary>
        public static string INF_WFL_DEVICE_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_DEVICE_NAME", resourceCulture);
            }
        }

        public static string INF_WFL_ICON {
            get {
                return ResourceManager.GetString("INF_WFL_ICON", resourceCulture);
            }
        }

        public static string INF_WFL_NO_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_NO_WORKFLOW", resourceCulture);
            }
        }

        public static string INF_WFL_OPTION_SETTING {
            get {
                return ResourceManager.GetString("INF_WFL_OPTION_SETTING", resourceCulture);
            }
        }

        public static string INF_WFL_WORKFLOW_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_WORKFLOW_NAME", resourceCulture);
            }
        }

        public static string INF_WORKFLOW_SETUP_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("INF_WORKFLOW_SETUP_CANCEL_MESSAGE", resourceCulture);
            }
        }

        public static string INF_WORKFLOW_SETUP_CANCEL_TITLE {
            get {
                return ResourceManager.GetString("INF_WORKFLOW_SETUP_CANCEL_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Menu captions use the same lookup. Reading them again after a Culture change gives the
        /// new text, but any menu already built keeps what it was given.
        /// </summary>
        public static string MENU_IPS_ABOUT {
            get {
                return ResourceManager.GetString("MENU_IPS_ABOUT", resourceCulture);
            }
        }

        public static string MENU_IPS_HIDE {
            get {
                return ResourceManager.GetString("MENU_IPS_HIDE", resourceCulture);
            }
        }

        public static string MENU_IPS_HIDE_OTHERS {
            get {
                return ResourceManager.GetString("MENU_IPS_HIDE_OTHERS", resourceCulture);
            }
        }

        public static string MENU_IPS_QUIT {
            get {
                return ResourceManager.GetString("MENU_IPS_QUIT", resourceCulture);
            }
        }

        public static string MENU_IPS_SHOW_ALL {
            get {
                return ResourceManager.GetString("MENU_IPS_SHOW_ALL", resourceCulture);
            }
        }

        public static string MENU_WINDOW {
            get {
                return ResourceManager.GetString("MENU_WINDOW", resourceCulture);
            }
        }

        public static string MENU_WINDOW_MINIMIZE {
            get {
                return ResourceManager.GetString("MENU_WINDOW_MINIMIZE", resourceCulture);
            }
        }

        public static string MENU_WINDOW_ZOOM {
            get {
                return ResourceManager.GetString("MENU_WINDOW_ZOOM", resourceCulture);
            }
        }

        /// <summary>
        /// The key is "PCL", exactly as written. It follows the same lookup and fallback as every
        /// other entry.
        /// </summary>
        public static string PCL {
            get {
                return ResourceManager.GetString("PCL", resourceCulture);
            }
        }

        /// <summary>
        /// The PRT_ keys start here. The ON and OFF variants that follow are separate keys, with no
        /// shared parent in the lookup.
        /// </summary>
        public static string PRT_BORDERLESS_PRINT {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT", resourceCulture);
            }
        }

        public static string PRT_BORDERLESS_PRINT_OFF {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_OFF", resourceCulture);
            }
        }

        public static string PRT_BORDERLESS_PRINT_ON {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_ON", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written, because the lookup matches the stored name exactly.
        /// </summary>
        public static string PRT_COLO_TYPE {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE", resourceCulture);
            }
        }

        public static string PRT_COLO_TYPE_COLOR {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE_COLOR", resourceCulture);
            }
        }

        public static string PRT_COLO_TYPE_MONO {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE_MONO", resourceCulture);
            }
        }

        public static string PRT_CONNECTION_FAILURE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_CONNECTION_FAILURE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_CONNECTION_FAILURE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_CONNECTION_FAILURE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_COPY {
            get {
                return ResourceManager.GetString("PRT_COPY", resourceCulture);
            }
        }

        public static string PRT_CREATE_PRINT_PREVIEW_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_CREATE_PRINT_PREVIEW_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_DOCUMENT_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_DOCUMENT_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_OPEN_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_DOCUMENT_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PRINT_WINDOWTITLE", resourceCulture);
            }
        }

        public static string PRT_DOCUMENT_PROTECTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROTECTED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_DUPLEX {
            get {
                return ResourceManager.GetString("PRT_DUPLEX", resourceCulture);
            }
        }

        public static string PRT_DUPLEX_LONG_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_LONG_EDGE", resourceCulture);
            }
        }

        public static string PRT_DUPLEX_OFF {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_OFF", resourceCulture);
            }
        }

        public static string PRT_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }

        public static string PRT_EMPTY_COPIES_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_EMPTY_COPIES_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_EMPTY_COPIES_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_EMPTY_COPIES_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Title and message are not always present as a pair. Only the message key exists here, so
        /// a caller needing a title must take one from another key.
        /// </summary>
        public static string PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_GENERIC_PRINT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_GENERIC_PRINT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_GUIDE_SOURCE_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_SOURCE_SELECTION_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_JOB_CANCELED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_JOB_CANCELED_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_JOB_CANCELED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_JOB_CANCELED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_LAYOUT {
            get {
                return ResourceManager.GetString("PRT_LAYOUT", resourceCulture);
            }
        }

        /// <summary>
        /// The lowercase "in" is part of these three keys. Case-sensitive matching means an entry
        /// stored as "IN" would not be found.
        /// </summary>
        public static string PRT_LAYOUT_1in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_1in1", resourceCulture);
            }
        }

        public static string PRT_LAYOUT_2in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_2in1", resourceCulture);
            }
        }

        public static string PRT_LAYOUT_4in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_4in1", resourceCulture);
            }
        }

        public static string PRT_MEDIA_TYPE {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE", resourceCulture);
            }
        }

        public static string PRT_MEDIA_TYPE_GLOSSY {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_GLOSSY", resourceCulture);
            }
        }

        public static string PRT_MEDIA_TYPE_INKJET {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_INKJET", resourceCulture);
            }
        }

        public static string PRT_MEDIA_TYPE_PLAIN {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_PLAIN", resourceCulture);
            }
        }

        public static string PRT_MEMORY_FULL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_MEMORY_FULL_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_MEMORY_FULL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_MEMORY_FULL_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_NETWORK_UNAVAILABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_UNAVAILABLE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_PAPER_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PAPER_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_PAPER_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_PAPER_JAM_ERROR_TITLE", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE", resourceCulture);
            }
        }

        /// <summary>
        /// The paper-size keys each return one string. Nothing in the class maps them to dimensions
        /// or to a device setting.
        /// </summary>
        public static string PRT_PAPER_SIZE_4x6 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_4x6", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_4x6_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_4x6_INCH", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_A3 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A3", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_A4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A4", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_B4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B4", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_B5 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B5", resourceCulture);
            }
        }

        /// <summary>
        /// Returned as stored for the resolved culture. A culture with no entry of its own gets the
        /// parent or neutral text.
        /// </summary>
        public static string PRT_PAPER_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_HAGAKI", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_HALF_LETTER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_HALF_LETTER", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEDGER", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEGAL", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_LETTER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LETTER", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_PHOTO_2L {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_2L", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_PHOTO_2L_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_2L_INCH", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_PHOTO_L {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_L", resourceCulture);
            }
        }

        public static string PRT_PAPER_SIZE_PHOTO_L_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_L_INCH", resourceCulture);
            }
        }

        public static string PRT_PHOTO_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PHOTO_PRINT_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Function captions such as this one are fetched when read. A control that copied the
        /// value earlier keeps the old text after a Culture change.
        /// </summary>
        public static string PRT_PRINT_DOCUMENT_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_DOCUMENT_FUNCTION", resourceCulture);
            }
        }

        public static string PRT_PRINT_PHOTO_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PHOTO_FUNCTION", resourceCulture);
            }
        }

        public static string PRT_PRINT_PREVIEW_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_FUNCTION", resourceCulture);
            }
        }

        public static string PRT_PRINT_PREVIEW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }

        public static string PRT_QUALITY {
            get {
                return ResourceManager.GetString("PRT_QUALITY", resourceCulture);
            }
        }

        public static string PRT_QUALITY_ECO {
            get {
                return ResourceManager.GetString("PRT_QUALITY_ECO", resourceCulture);
            }
        }

        public static string PRT_QUALITY_FAST {
            get {
                return ResourceManager.GetString("PRT_QUALITY_FAST", resourceCulture);
            }
        }

        public static string PRT_QUALITY_HIGH {
            get {
                return ResourceManager.GetString("PRT_QUALITY_HIGH", resourceCulture);
            }
        }

        public static string PRT_QUALITY_NORMAL {
            get {
                return ResourceManager.GetString("PRT_QUALITY_NORMAL", resourceCulture);
            }
        }

        public static string PRT_QUALITY_PHOTO {
            get {
                return ResourceManager.GetString("PRT_QUALITY_PHOTO", resourceCulture);
            }
        }

        public static string PRT_SELECTED_PAGE {
            get {
                return ResourceManager.GetString("PRT_SELECTED_PAGE", resourceCulture);
            }
        }

        public static string PRT_SELECTED_PHOTO {
            get {
                return ResourceManager.GetString("PRT_SELECTED_PHOTO", resourceCulture);
            }
        }

        public static string PRT_START_PRINT_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_START_PRINT_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string PRT_START_PRINT_PROCESS_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_START_PRINT_PROCESS_TOOLTIP", resourceCulture);
            }
        }

        public static string PRT_TOTAL_PRINT_PAGE {
            get {
                return ResourceManager.GetString("PRT_TOTAL_PRINT_PAGE", resourceCulture);
            }
        }

        public static string PRT_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_USB_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_USB_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The SCN_ keys start here and make up the largest group in the first run. Prefix and
        /// position do not affect the lookup.
        /// </summary>
        public static string SCN_2IN1 {
            get {
                return ResourceManager.GetString("SCN_2IN1", resourceCulture);
            }
        }

        public static string SCN_2IN1_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_2IN1_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_ADD_SCAN_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_ADD_SCAN_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_ALLBLANK_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_ALLBLANK_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_ALLBLANK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_ALLBLANK_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Combined with StringUtil.ColonAndSpace to form the caption beside the application name
        /// in the scan-to-email dialog. A null result leaves only ColonAndSpace, since null
        /// concatenates as empty.
        /// </summary>
        public static string SCN_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("SCN_APPLICATION_NAME", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION, which the scan-to-email
        /// dialog's attach button actually uses. The two keys resolve independently.
        /// </summary>
        public static string SCN_ATTACH_TO_EMAIL_AND_SEND {
            get {
                return ResourceManager.GetString("SCN_ATTACH_TO_EMAIL_AND_SEND", resourceCulture);
            }
        }

        public static string SCN_AUTO_DESKEW {
            get {
                return ResourceManager.GetString("SCN_AUTO_DESKEW", resourceCulture);
            }
        }

        public static string SCN_AUTO_DISCARD_BLANK {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK", resourceCulture);
            }
        }

        /// <summary>
        /// LEVEL and LEVEL_FUNCTION are two keys. One never stands in for the other when an entry
        /// is absent.
        /// </summary>
        public static string SCN_AUTO_DISCARD_BLANK_LEVEL {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL", resourceCulture);
            }
        }

        public static string SCN_AUTO_DISCARD_BLANK_LEVEL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_AUTO_IMAGE_ROTATION {
            get {
                return ResourceManager.GetString("SCN_AUTO_IMAGE_ROTATION", resourceCulture);
            }
        }

        public static string SCN_AUTO_IMAGE_ROTATION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_AUTO_IMAGE_ROTATION_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_BACK_GROUND_REMOVAL {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL", resourceCulture);
            }
        }

        public static string SCN_BACK_GROUND_REMOVAL_LEVEL {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL_LEVEL", resourceCulture);
            }
        }

        public static string SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_BINDING_METHOD {
            get {
                return ResourceManager.GetString("SCN_BINDING_METHOD", resourceCulture);
            }
        }

        public static string SCN_BINDING_METHOD_HORIZONTAL {
            get {
                return ResourceManager.GetString("SCN_BINDING_METHOD_HORIZONTAL", resourceCulture);
            }
        }

        public static string SCN_BINDING_METHOD_VERTICAL {
            get {
                return ResourceManager.GetString("SCN_BINDING_METHOD_VERTICAL", resourceCulture);
            }
        }

        public static string SCN_BLEED_THROUGH_REMOVAL {
            get {
                return ResourceManager.GetString("SCN_BLEED_THROUGH_REMOVAL", resourceCulture);
            }
        }

        public static string SCN_BRIGHTNESS {
            get {
                return ResourceManager.GetString("SCN_BRIGHTNESS", resourceCulture);
            }
        }

        public static string SCN_BROWSE_FOLDER_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_BROWSE_FOLDER_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_BW_THRESHOLD {
            get {
                return ResourceManager.GetString("SCN_BW_THRESHOLD", resourceCulture);
            }
        }

        public static string SCN_BW_THRESHOLD_GUIDANCE {
            get {
                return ResourceManager.GetString("SCN_BW_THRESHOLD_GUIDANCE", resourceCulture);
            }
        }

        public static string SCN_CANNOT_SCAN_LONGPAPER {
            get {
                return ResourceManager.GetString("SCN_CANNOT_SCAN_LONGPAPER", resourceCulture);
            }
        }

        public static string SCN_CARDTRAY_CLOSE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_CARDTRAY_CLOSE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_CARDTRAY_CLOSE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_CARDTRAY_CLOSE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_CARDTRAY_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_CARDTRAY_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_CARDTRAY_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_CARDTRAY_OPEN_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_CARRIER_SHEET_MODE {
            get {
                return ResourceManager.GetString("SCN_CARRIER_SHEET_MODE", resourceCulture);
            }
        }

        public static string SCN_CARRIER_SHEET_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_CARRIER_SHEET_MODE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written. Any other spelling looks up a different entry.
        /// </summary>
        public static string SCN_CATEGOLY_BASIC_SETTING {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_BASIC_SETTING", resourceCulture);
            }
        }

        public static string SCN_CATEGOLY_DOCUMENT_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_DOCUMENT_CORRECTION", resourceCulture);
            }
        }

        public static string SCN_CATEGOLY_FEED_CONTROL {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_FEED_CONTROL", resourceCulture);
            }
        }

        public static string SCN_CATEGOLY_IMAGE_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_IMAGE_CORRECTION", resourceCulture);
            }
        }

        public static string SCN_CATEGOLY_TEXT_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_TEXT_CORRECTION", resourceCulture);
            }
        }

        public static string SCN_COLORTONE {
            get {
                return ResourceManager.GetString("SCN_COLORTONE", resourceCulture);
            }
        }

        public static string SCN_COLORTONE_AUTO {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_AUTO", resourceCulture);
            }
        }

        public static string SCN_COLORTONE_CUSTOM {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_CUSTOM", resourceCulture);
            }
        }

        public static string SCN_COLOR_SETTING {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING", resourceCulture);
            }
        }

        public static string SCN_COLOR_SETTING_AUTO {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_AUTO", resourceCulture);
            }
        }

        public static string SCN_COLOR_SETTING_BLACK_WHITE {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_BLACK_WHITE", resourceCulture);
            }
        }

        public static string SCN_COLOR_SETTING_COLOR {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_COLOR", resourceCulture);
            }
        }

        public static string SCN_COLOR_SETTING_GRAY {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_GRAY", resourceCulture);
            }
        }

        public static string SCN_COLOR_SETTING_TRUE_GRAY {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_TRUE_GRAY", resourceCulture);
            }
        }

        public static string SCN_COMPRESSION_TYPE {
            get {
                return ResourceManager.GetString("SCN_COMPRESSION_TYPE", resourceCulture);
            }
        }

        /// <summary>
        /// The compression keys are separate entries. The class does not tie them to any
        /// compression setting; it only returns text.
        /// </summary>
        public static string SCN_COMPRESSION_TYPE_G3 {
            get {
                return ResourceManager.GetString("SCN_COMPRESSION_TYPE_G3", resourceCulture);
            }
        }

        public static string SCN_COMPRESSION_TYPE_G4 {
            get {
                return ResourceManager.GetString("SCN_COMPRESSION_TYPE_G4", resourceCulture);
            }
        }

        public static string SCN_COMPRESSION_TYPE_LZW {
            get {
                return ResourceManager.GetString("SCN_COMPRESSION_TYPE_LZW", resourceCulture);
            }
        }

        public static string SCN_COMPRESS_IMAGE {
            get {
                return ResourceManager.GetString("SCN_COMPRESS_IMAGE", resourceCulture);
            }
        }

        public static string SCN_CONNECTION_FAILURE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_CONNECTION_FAILURE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_CONNECTION_FAILURE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_CONNECTION_FAILURE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_CONTINUOUS_SCANNING_MODE {
            get {
                return ResourceManager.GetString("SCN_CONTINUOUS_SCANNING_MODE", resourceCulture);
            }
        }

        public static string SCN_CONTINUOUS_SCANNING_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_CONTINUOUS_SCANNING_MODE_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_CONTRAST {
            get {
                return ResourceManager.GetString("SCN_CONTRAST", resourceCulture);
            }
        }

        public static string SCN_COVER_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_COVER_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_COVER_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_COVER_OPEN_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Tooltip text, fetched like any caption. A null result would leave the control without a
        /// tooltip.
        /// </summary>
        public static string SCN_DELETE_IMAGE_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_DELETE_IMAGE_TOOLTIP", resourceCulture);
            }
        }

        public static string SCN_DENY_CLOSING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DENY_CLOSING_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_DENY_CLOSING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_DENY_CLOSING_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_DESTINATION_CONFIRM_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_DESTINATION_CONFIRM_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_DESTINATION_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_DESTINATION_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_DESTINATION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DESTINATION_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_DESTINATION_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_DESTINATION_SETTING_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_DETECT_PAGE_END {
            get {
                return ResourceManager.GetString("SCN_DETECT_PAGE_END", resourceCulture);
            }
        }

        public static string SCN_DETECT_PAGE_END_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DETECT_PAGE_END_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_LANGUAGE_SELECTION {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_LANGUAGE_SELECTION", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE", resourceCulture);
            }
        }

        /// <summary>
        /// The document-size keys repeat names seen under PRT_ and CPY_, but the prefix makes each
        /// a distinct key with its own entry.
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_A3 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A3", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_A4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A4", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_A5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A5", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_A6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A6", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_AUTO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_AUTO", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_B4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B4", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_B5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B5", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_B6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B6", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written, including the _90_60 and _INCH suffixes of the
        /// related keys below, because matching is exact.
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_EXECUTIVE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_EXECUTIVE", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_FOLIO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_FOLIO", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_HAGAKI", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_HALF_LETTER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_HALF_LETTER", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_INDEX_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDEX_CARD", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_INDEX_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDEX_CARD_INCH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_INDIA_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDIA_LEGAL", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEDGER", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEGAL", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_LETTER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LETTER", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_MEXICO_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_MEXICO_LEGAL", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_PHOTO_2L {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_2L", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_PHOTO_2L_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_2L_INCH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_PHOTO_L {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_L", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_PHOTO_L_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_L_INCH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_POST_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_POST_CARD_2 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_2", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_POST_CARD_2_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_2_INCH", resourceCulture);
            }
        }

        public static string SCN_DOCUMENT_SIZE_POST_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_INCH", resourceCulture);
            }
        }

        public static string SCN_DOUBLE_FEED_DETECTION {
            get {
                return ResourceManager.GetString("SCN_DOUBLE_FEED_DETECTION", resourceCulture);
            }
        }

        public static string SCN_DPI_TOO_LOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DPI_TOO_LOW_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_DPI_TOO_LOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_DPI_TOO_LOW_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The drop-colour keys are independent. The custom-option keys below are not nested under
        /// SCN_DROP_COLOR_SELECT_CUSTOM in the lookup.
        /// </summary>
        public static string SCN_DROP_COLOR {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_BLUE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_BLUE", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_CHROMATIC {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CHROMATIC", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_CUSTOM {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_GREEN {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_GREEN", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_LABEL {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_LABEL", resourceCulture);
            }
        }

        public static string SCN_DROP_COLOR_SELECT_RED {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_RED", resourceCulture);
            }
        }

        public static string SCN_DUPLEX {
            get {
                return ResourceManager.GetString("SCN_DUPLEX", resourceCulture);
            }
        }

        public static string SCN_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }

        public static string SCN_EDGE_CUT {
            get {
                return ResourceManager.GetString("SCN_EDGE_CUT", resourceCulture);
            }
        }

        public static string SCN_EDGE_CUT_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_CUT_SETTING_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_EDGE_ENHANCEMENT {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT", resourceCulture);
            }
        }

        public static string SCN_EDGE_ENHANCEMENT_LEVEL {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL", resourceCulture);
            }
        }

        public static string SCN_EDGE_ENHANCEMENT_LEVEL_LABEL {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
            }
        }

        public static string SCN_EDGE_ENHANCEMENT_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL", resourceCulture);
            }
        }

        /// <summary>
        /// The edge-fill keys for colours and ranges are separate entries. Callers building a list
        /// of choices read each one.
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_BLACK {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_BLACK", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_COLOR_SETTING_WHITE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_WHITE", resourceCulture);
            }
        }

        public static string SCN_EDGE_FILL_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_ERRORDIFFUSION_TONE {
            get {
                return ResourceManager.GetString("SCN_ERRORDIFFUSION_TONE", resourceCulture);
            }
        }

        public static string SCN_FADED_TEXT_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_FADED_TEXT_CORRECTION", resourceCulture);
            }
        }

        public static string SCN_FADED_TEXT_CORRECTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FADED_TEXT_CORRECTION_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Combined with StringUtil.ColonAndSpace to form the file name caption in the
        /// scan-to-email dialog. The caption is set once in InitializeViews and is not bound, so it
        /// does not follow later Culture changes.
        /// </summary>
        public static string SCN_FILE_NAME {
            get {
                // If the key resolves to null at every fallback level, the dialog caption becomes
                // just ColonAndSpace, because string concatenation treats null as empty.
                return ResourceManager.GetString("SCN_FILE_NAME", resourceCulture);
            }
        }

        /// <summary>
        /// Combined with ColonAndSpace for the caption in front of the file name example. That
        /// caption is hidden while HasFileNameError is true, together with the example text and the
        /// guidance.
        /// </summary>
        public static string SCN_FILE_NAME_EXAMPLE {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_EXAMPLE", resourceCulture);
            }
        }

        public static string SCN_FILE_SIZE {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE", resourceCulture);
            }
        }

        public static string SCN_FILE_SIZE_SMALL {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE_SMALL", resourceCulture);
            }
        }

        /// <summary>
        /// Combined with ColonAndSpace for the caption beside the file-type popup. The popup items
        /// themselves come from FileTypeCollection display names, not from this class.
        /// </summary>
        public static string SCN_FILE_TYPE {
            get {
                return ResourceManager.GetString("SCN_FILE_TYPE", resourceCulture);
            }
        }

        public static string SCN_GAMMA {
            get {
                return ResourceManager.GetString("SCN_GAMMA", resourceCulture);
            }
        }

        public static string SCN_GUIDE_BUSPOWER_WARNINGMESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_BUSPOWER_WARNINGMESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The OFF and ON guide messages are separate keys. Which one to show is decided by the
        /// caller.
        /// </summary>
        public static string SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_OFF {
            get {
                return ResourceManager.GetString("SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_OFF", resourceCulture);
            }
        }

        public static string SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_ON {
            get {
                return ResourceManager.GetString("SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_ON", resourceCulture);
            }
        }

        public static string SCN_GUIDE_CARRIER_SHEET_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_CARRIER_SHEET_MODE_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_GUIDE_LEFT_ALIGN_CARRIER_SHEET_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_LEFT_ALIGN_CARRIER_SHEET_MODE_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_GUIDE_LETTER_LEGAL_MIX_GUIDANCE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_LETTER_LEGAL_MIX_GUIDANCE", resourceCulture);
            }
        }

        public static string SCN_GUIDE_LETTER_LEGAL_MIX_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_LETTER_LEGAL_MIX_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_GUIDE_PLASTIC_CARD_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_PLASTIC_CARD_MODE_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_HIGHLIGHT {
            get {
                return ResourceManager.GetString("SCN_HIGHLIGHT", resourceCulture);
            }
        }

        public static string SCN_HIGH_COMPRESSION_PDF {
            get {
                return ResourceManager.GetString("SCN_HIGH_COMPRESSION_PDF", resourceCulture);
            }
        }

        public static string SCN_INSERT_IMAGE_BEFORE_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_INSERT_IMAGE_BEFORE_TOOLTIP", resourceCulture);
            }
        }

        public static string SCN_JOB_CANCELED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_JOB_CANCELED_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_JOB_CANCELED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_JOB_CANCELED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_LETTER_LEGAL_MIX_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_LETTER_LEGAL_MIX_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_LETTER_LEGAL_MIX_GUIDANCE {
            get {
                return ResourceManager.GetString("SCN_LETTER_LEGAL_MIX_GUIDANCE", resourceCulture);
            }
        }

        public static string SCN_LETTER_LEGAL_MIX_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_LETTER_LEGAL_MIX_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_MEMORY_FULL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_MEMORY_FULL_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_MOIRE_REMOVAL {
            get {
                return ResourceManager.GetString("SCN_MOIRE_REMOVAL", resourceCulture);
            }
        }

        public static string SCN_MOIRE_REMOVAL_LEVEL {
            get {
                return ResourceManager.GetString("SCN_MOIRE_REMOVAL_LEVEL", resourceCulture);
            }
        }

        public static string SCN_MOIRE_REMOVAL_LEVEL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_MOIRE_REMOVAL_LEVEL_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_MOIRE_REMOVAL_LEVEL_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_MOIRE_REMOVAL_LEVEL_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_NETWORK_UNAVAILABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_UNAVAILABLE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_NO_APPLICATION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NO_APPLICATION_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_NO_CARD_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NO_CARD_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_NO_CARD_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_NO_CARD_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_NO_PAPER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NO_PAPER_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_NO_PAPER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_NO_PAPER_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// SCN_OCR_LANGUAGE is the caption key. Each SCN_OCR_LANGUAGE_ key below is a separate
        /// entry, used exactly as written.
        /// </summary>
        public static string SCN_OCR_LANGUAGE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The suffixes are used as they stand. The lookup does not interpret them; each is only
        /// part of its key string.
        /// </summary>
        public static string SCN_OCR_LANGUAGE_ARU {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ARU", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_BUL {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_BUL", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_CHN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CHN", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_CHT {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CHT", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_CZE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CZE", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_DAN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_DAN", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_DUT {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_DUT", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_ENG {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ENG", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_FIN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_FIN", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_FRE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_FRE", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_GER {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_GER", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_HRV {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_HRV", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_HUN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_HUN", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_IND {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_IND", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_ITA {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ITA", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_JPN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_JPN", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_KOR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_KOR", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_NOR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_NOR", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_POL {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_POL", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_POR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_POR", resourceCulture);
            }
        }

        /// <summary>
        /// Resolved through the same culture fallback as the other language keys. A translation
        /// lacking this entry gets the parent or neutral text.
        /// </summary>
        public static string SCN_OCR_LANGUAGE_PTB {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_PTB", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_ROM {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ROM", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_RUS {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_RUS", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_SLV {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SLV", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_SPA {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SPA", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_SRL {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SRL", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_SVK {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SVK", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_SWE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SWE", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_THA {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_THA", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_TRK {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_TRK", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_UKR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_UKR", resourceCulture);
            }
        }

        public static string SCN_OCR_LANGUAGE_VIT {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_VIT", resourceCulture);
            }
        }

        public static string SCN_OPEN_FOLDER {
            get {
                return ResourceManager.GetString("SCN_OPEN_FOLDER", resourceCulture);
            }
        }

        public static string SCN_OPEN_IN_APPLICATION_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_APPLICATION_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_PAGE_SPLIT {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT", resourceCulture);
            }
        }

        public static string SCN_PASSWORD_PDF {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_PDF", resourceCulture);
            }
        }

        public static string SCN_PLASTIC_CARD_MODE {
            get {
                return ResourceManager.GetString("SCN_PLASTIC_CARD_MODE", resourceCulture);
            }
        }

        public static string SCN_PLASTIC_CARD_MODE_GUIDANCE {
            get {
                return ResourceManager.GetString("SCN_PLASTIC_CARD_MODE_GUIDANCE", resourceCulture);
            }
        }

        public static string SCN_PLASTIC_CARD_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PLASTIC_CARD_MODE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The notification start and complete texts come in title and message pairs, each a
        /// separate key read on its own.
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE", resourceCulture);
            }
        }

        public static string SCN_PUSH_SCAN_NOTIFY_START_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_START_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_PUSH_SCAN_NOTIFY_START_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_START_TITLE", resourceCulture);
            }
        }

        public static string SCN_PUSH_SCAN_SETTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_SETTING_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_PUSH_SCAN_SETTING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_SETTING_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_TITLE", resourceCulture);
            }
        }

        public static string SCN_QUALITY_HIGH {
            get {
                return ResourceManager.GetString("SCN_QUALITY_HIGH", resourceCulture);
            }
        }

        public static string SCN_RESOLUTION {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION", resourceCulture);
            }
        }

        /// <summary>
        /// Each resolution key returns a display string only. The class does no parsing, so callers
        /// that need a number cannot get it from here.
        /// </summary>
        public static string SCN_RESOLUTION_100x100 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_100x100", resourceCulture);
            }
        }

        public static string SCN_RESOLUTION_1200x1200 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_1200x1200", resourceCulture);
            }
        }

        public static string SCN_RESOLUTION_150x150 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_150x150", resourceCulture);
            }
        }

        public static string SCN_RESOLUTION_200x200 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_200x200", resourceCulture);
            }
        }

        public static string SCN_RESOLUTION_300x300 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_300x300", resourceCulture);
            }
        }

        public static string SCN_RESOLUTION_400x400 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_400x400", resourceCulture);
            }
        }

        public static string SCN_RESOLUTION_600x600 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_600x600", resourceCulture);
            }
        }

        public static string SCN_ROTATE_IMAGE {
            get {
                return ResourceManager.GetString("SCN_ROTATE_IMAGE", resourceCulture);
            }
        }

        public static string SCN_ROTATE_IMAGE_AUTO_ROTATE_REAR_IMAGE_180 {
            get {
                return ResourceManager.GetString("SCN_ROTATE_IMAGE_AUTO_ROTATE_REAR_IMAGE_180", resourceCulture);
            }
        }

        public static string SCN_ROTATE_IMAGE_CLOCKWISE_180 {
            get {
                return ResourceManager.GetString("SCN_ROTATE_IMAGE_CLOCKWISE_180", resourceCulture);
            }
        }

        public static string SCN_ROTATE_IMAGE_CLOCKWISE_270 {
            get {
                return ResourceManager.GetString("SCN_ROTATE_IMAGE_CLOCKWISE_270", resourceCulture);
            }
        }

        public static string SCN_ROTATE_IMAGE_CLOCKWISE_90 {
            get {
                return ResourceManager.GetString("SCN_ROTATE_IMAGE_CLOCKWISE_90", resourceCulture);
            }
        }

        public static string SCN_ROTATE_IMAGE_OFF {
            get {
                return ResourceManager.GetString("SCN_ROTATE_IMAGE_OFF", resourceCulture);
            }
        }

        public static string SCN_ROTATE_LEFT {
            get {
                return ResourceManager.GetString("SCN_ROTATE_LEFT", resourceCulture);
            }
        }

        public static string SCN_ROTATE_RIGHT {
            get {
                return ResourceManager.GetString("SCN_ROTATE_RIGHT", resourceCulture);
            }
        }

        public static string SCN_SAMPLE_IMAGE {
            get {
                return ResourceManager.GetString("SCN_SAMPLE_IMAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The macro keys for date and time parts are independent entries. The class does not
        /// expand macros; it only returns their display text.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_DATE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_DATE", resourceCulture);
            }
        }

        public static string SCN_SAVE_ADVANCE_MODE_MACRO_HOUR {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_HOUR", resourceCulture);
            }
        }

        public static string SCN_SAVE_ADVANCE_MODE_MACRO_MINUTE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_MINUTE", resourceCulture);
            }
        }

        public static string SCN_SAVE_ADVANCE_MODE_MACRO_MONTH {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_MONTH", resourceCulture);
            }
        }

        public static string SCN_SAVE_ADVANCE_MODE_MACRO_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_PAGE_COUNT", resourceCulture);
            }
        }

        public static string SCN_SAVE_ADVANCE_MODE_MACRO_SECOND {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_SECOND", resourceCulture);
            }
        }

        public static string SCN_SAVE_ADVANCE_MODE_MACRO_TOTAL_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_TOTAL_PAGE_COUNT", resourceCulture);
            }
        }

        public static string SCN_SAVE_ADVANCE_MODE_MACRO_YEAR {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_YEAR", resourceCulture);
            }
        }

        public static string SCN_SAVE_PLACE {
            get {
                return ResourceManager.GetString("SCN_SAVE_PLACE", resourceCulture);
            }
        }

        public static string SCN_SAVE_TO_PC_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_SAVE_TO_PC_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Returned as stored for the resolved culture, the same as every other property in this
        /// class.
        /// </summary>
        public static string SCN_SCAN_ACTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_ACTION", resourceCulture);
            }
        }

        public static string SCN_SCAN_CARD_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_CARD_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SCAN_CARD_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_CARD_JAM_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_SCAN_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_SCAN_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SCAN_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_SCAN_GUIDE_PAPER_SET_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GUIDE_PAPER_SET_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SCAN_PAPER_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SCAN_PAPER_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_SCAN_PRESET {
            get {
                return ResourceManager.GetString("SCN_SCAN_PRESET", resourceCulture);
            }
        }

        public static string SCN_SCAN_PREVIEW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }

        public static string SCN_SCAN_SETTING {
            get {
                return ResourceManager.GetString("SCN_SCAN_SETTING", resourceCulture);
            }
        }

        public static string SCN_SCAN_TO_CLOUD_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_TO_CLOUD_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_SCAN_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_WINDOWTITLE", resourceCulture);
            }
        }

        public static string SCN_SEARCHABLE_PDF {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF", resourceCulture);
            }
        }

        /// <summary>
        /// This key belongs with the SCN_SECURESCAN_ keys at the top of the class. Position does
        /// not matter to the lookup.
        /// </summary>
        public static string SCN_SECURESCAN_ACCOUNTLOCK_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_ACCOUNTLOCK_ERROR", resourceCulture);
            }
        }

        public static string SCN_SECURESCAN_CONFIRM_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_CONFIRM_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SECURESCAN_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_DIALOG_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SECURESCAN_NOTSFL_MODEL {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_NOTSFL_MODEL", resourceCulture);
            }
        }

        public static string SCN_SEPARATION_SWITCH_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEPARATION_SWITCH_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SEPARATION_SWITCH_TITLE {
            get {
                return ResourceManager.GetString("SCN_SEPARATION_SWITCH_TITLE", resourceCulture);
            }
        }

        public static string SCN_SETTING_VALIDATION_TITLE {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_TITLE", resourceCulture);
            }
        }

        public static string SCN_SET_AUTOSCAN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SET_AUTOSCAN_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written. Case-sensitive matching means only an identically
        /// named entry is found.
        /// </summary>
        public static string SCN_SET_IN_BOTH_ERROR {
            get {
                return ResourceManager.GetString("SCN_SET_IN_BOTH_ERROR", resourceCulture);
            }
        }

        public static string SCN_SET_KEY_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SET_KEY_SETTING_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_SHADOW {
            get {
                return ResourceManager.GetString("SCN_SHADOW", resourceCulture);
            }
        }

        public static string SCN_SPECIAL_SCAN_MODE {
            get {
                return ResourceManager.GetString("SCN_SPECIAL_SCAN_MODE", resourceCulture);
            }
        }

        public static string SCN_SPLIT_DOCUMENT {
            get {
                return ResourceManager.GetString("SCN_SPLIT_DOCUMENT", resourceCulture);
            }
        }

        public static string SCN_SPLIT_DOCUMENT_UNIT {
            get {
                return ResourceManager.GetString("SCN_SPLIT_DOCUMENT_UNIT", resourceCulture);
            }
        }

        public static string SCN_SPLIT_IMAGE {
            get {
                return ResourceManager.GetString("SCN_SPLIT_IMAGE", resourceCulture);
            }
        }

        public static string SCN_SPLIT_IMAGE_UNIT {
            get {
                return ResourceManager.GetString("SCN_SPLIT_IMAGE_UNIT", resourceCulture);
            }
        }

        /// <summary>
        /// The tooltip key below is separate. A culture may translate one and not the other, and
        /// then each falls back on its own.
        /// </summary>
        public static string SCN_START_SCAN_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string SCN_START_SCAN_PROCESS_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_TOOLTIP", resourceCulture);
            }
        }

        public static string SCN_TEXT_BOLDFACE {
            get {
                return ResourceManager.GetString("SCN_TEXT_BOLDFACE", resourceCulture);
            }
        }

        public static string SCN_TEXT_CORRECTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TEXT_CORRECTION_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_TEXT_ENHANCEMENT {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT", resourceCulture);
            }
        }

        public static string SCN_TEXT_ENHANCEMENT_LEVEL {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL", resourceCulture);
            }
        }

        public static string SCN_TEXT_ENHANCEMENT_LEVEL_LABEL {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
            }
        }

        public static string SCN_TIMEOUT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TIMEOUT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_TIMEOUT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_TIMEOUT_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_WRONG_SWITCH_ERROR {
            get {
                return ResourceManager.GetString("SCN_WRONG_SWITCH_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The WFL_ keys start here. This prefix and INF_WFL_ are distinct, so the keys never
        /// collide.
        /// </summary>
        public static string WFL_CREATE_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_WORKFLOW_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_DELETE_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_DELETE_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_DELETE_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_DELETE_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }

        public static string WFL_EDIT_EXIT_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_EDIT_EXIT_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// Assigned once to the detail label on the workflow edit screen, in InitializeViews after
        /// ViewLoadedCommand has run. The label keeps this text until InitializeViews runs again.
        /// </summary>
        public static string WFL_GUIDE_EDIT_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_GUIDE_SAVE_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SAVE_WORKFLOW_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_GUIDE_START_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_START_WORKFLOW_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_ONETOUCH_WORKFLOW_SETTING {
            get {
                return ResourceManager.GetString("WFL_ONETOUCH_WORKFLOW_SETTING", resourceCulture);
            }
        }

        public static string WFL_ONETOUCH_WORKFLOW_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_ONETOUCH_WORKFLOW_SETTING_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The push-workflow error messages are separate keys. Nothing here links a message to the
        /// title keys that follow.
        /// </summary>
        public static string WFL_PUSHWORKFLOW_APP_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_APP_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_FOLDER_ACCESS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_FOLDER_ACCESS_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_FOLDER_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_FOLDER_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_NOTIFY_CANCEL_WORKFLOW_TITLE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_NOTIFY_CANCEL_WORKFLOW_TITLE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_NOTIFY_COMPLETE_WORKFLOW_TITLE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_NOTIFY_COMPLETE_WORKFLOW_TITLE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_NOTIFY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_NOTIFY_ERROR_TITLE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_TITLE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_NOTIFY_START_WORKFLOW_TITLE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_SETTING {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_SETTING", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_SETTING_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_SETTING_DIALOG_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_PUSHWORKFLOW_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_PUSHWORKFLOW_SETTING_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_READ_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_READ_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_READ_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_READ_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }

        public static string WFL_SAVE_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_SAVE_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_SAVE_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_SAVE_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Setting and guide keys for each output kind are separate entries. The class holds no
        /// mapping from output type to key.
        /// </summary>
        public static string WFL_SCAN_ATTACH_TO_EMAIL_SETTING {
            get {
                return ResourceManager.GetString("WFL_SCAN_ATTACH_TO_EMAIL_SETTING", resourceCulture);
            }
        }

        public static string WFL_SCAN_ATTACH_TO_EMAIL_SETTING_GUIDE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_ATTACH_TO_EMAIL_SETTING_GUIDE_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_SCAN_OPEN_APPLICATION_SETTING {
            get {
                return ResourceManager.GetString("WFL_SCAN_OPEN_APPLICATION_SETTING", resourceCulture);
            }
        }

        public static string WFL_SCAN_OPEN_APPLICATION_SETTING_GUIDE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_OPEN_APPLICATION_SETTING_GUIDE_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_SCAN_SAVE_TO_PC_SETTING {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING", resourceCulture);
            }
        }

        public static string WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_SCAN_SETTING {
            get {
                return ResourceManager.GetString("WFL_SCAN_SETTING", resourceCulture);
            }
        }

        public static string WFL_SCAN_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_SETTING_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_SCAN_TO_CLOUD_SETTING {
            get {
                return ResourceManager.GetString("WFL_SCAN_TO_CLOUD_SETTING", resourceCulture);
            }
        }

        public static string WFL_SCAN_TO_CLOUD_SETTING_GUIDE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_TO_CLOUD_SETTING_GUIDE_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_SELECT_WORKFLOW_TEMPLATE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SELECT_WORKFLOW_TEMPLATE_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        /// Returned as stored. A culture with no entry falls back to the parent and then the
        /// neutral text.
        /// </summary>
        public static string WFL_SETTING_ON {
            get {
                return ResourceManager.GetString("WFL_SETTING_ON", resourceCulture);
            }
        }

        public static string WFL_TEMPLATE_PRINT {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_PRINT", resourceCulture);
            }
        }

        public static string WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_TEMPLATE_SCAN {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_SCAN", resourceCulture);
            }
        }

        public static string WFL_WIZ_CHANGE_PC_NAME_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_WIZ_CHANGE_PC_NAME_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_WIZ_CHANGE_PC_NAME_TITLE {
            get {
                return ResourceManager.GetString("WFL_WIZ_CHANGE_PC_NAME_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The wizard title and message keys are fetched one at a time. Nothing pairs them in this
        /// class.
        /// </summary>
        public static string WFL_WIZ_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_WIZ_COMPLETE_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_WIZ_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("WFL_WIZ_COMPLETE_TITLE", resourceCulture);
            }
        }

        public static string WFL_WIZ_LEDMODEL_CHANGESETTING_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_WIZ_LEDMODEL_CHANGESETTING_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_WIZ_LEDMODEL_CHANGESETTING_TITLE {
            get {
                return ResourceManager.GetString("WFL_WIZ_LEDMODEL_CHANGESETTING_TITLE", resourceCulture);
            }
        }

        public static string WFL_WIZ_LEDMODEL_NETWORK_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_WIZ_LEDMODEL_NETWORK_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_WIZ_LEDMODEL_NETWORK_TITLE {
            get {
                return ResourceManager.GetString("WFL_WIZ_LEDMODEL_NETWORK_TITLE", resourceCulture);
            }
        }

        public static string WFL_WIZ_NEED_ADDITIONAL_SOFT_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_WIZ_NEED_ADDITIONAL_SOFT_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_WIZ_NEED_ADDITIONAL_SOFT_TITLE {
            get {
                return ResourceManager.GetString("WFL_WIZ_NEED_ADDITIONAL_SOFT_TITLE", resourceCulture);
            }
        }

        public static string WFL_WIZ_SELECT_SAVE_FOLDER_TITLE {
            get {
                return ResourceManager.GetString("WFL_WIZ_SELECT_SAVE_FOLDER_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The window title comes through the same lookup as any other string.
        /// </summary>
        public static string WFL_WIZ_WINDOW_TITLE {
            get {
                return ResourceManager.GetString("WFL_WIZ_WINDOW_TITLE", resourceCulture);
            }
        }

        public static string WFL_WORKFLOW_NAME {
            get {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME", resourceCulture);
            }
        }

        public static string WFL_WORKFLOW_NAME_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// A second run of properties begins here, outside the alphabetical order of the first run.
        /// Lookup goes by key and not by position, so new properties can be added anywhere.
        /// </summary>
        public static string CPY_ENLARGE_REDUCE {
            get {
                return ResourceManager.GetString("CPY_ENLARGE_REDUCE", resourceCulture);
            }
        }

        public static string CPY_MAGNIFICATION {
            get {
                return ResourceManager.GetString("CPY_MAGNIFICATION", resourceCulture);
            }
        }

        /// <summary>
        /// Each read calls GetString with the key and resourceCulture, the same as in the first
        /// run.
        /// </summary>
        public static string DEV_BUY_CARTRIDGE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_BUY_CARTRIDGE_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_CARTRIDGE_VOLUME {
            get {
                return ResourceManager.GetString("DEV_CARTRIDGE_VOLUME", resourceCulture);
            }
        }

        public static string DEV_REMPAGESETTINGS_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_REMPAGESETTINGS_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_REMPAGE_ANNOTATION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_REMPAGE_ANNOTATION_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_REMPAGE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_REMPAGE_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SUBTANK_VOLUME {
            get {
                return ResourceManager.GetString("DEV_SUBTANK_VOLUME", resourceCulture);
            }
        }

        public static string DEV_SUPPLY_NONGENUINE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SUPPLY_NONGENUINE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// SCN_CONFIRM_PASSWORD and SCN_PASSWORD are separate from APP_PASSWORD earlier in the
        /// class. Each prefix gives an independent key.
        /// </summary>
        public static string SCN_CONFIRM_PASSWORD {
            get {
                return ResourceManager.GetString("SCN_CONFIRM_PASSWORD", resourceCulture);
            }
        }

        public static string SCN_HIGH_COMPRESSION_PDF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_HIGH_COMPRESSION_PDF_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_PASSWORD {
            get {
                return ResourceManager.GetString("SCN_PASSWORD", resourceCulture);
            }
        }

        public static string SCN_SEARCHABLE_PDF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Resolved like every other entry. The second run follows the same fallback rules as the
        /// first.
        /// </summary>
        public static string CPY_OTHER_SETTINGS {
            get {
                return ResourceManager.GetString("CPY_OTHER_SETTINGS", resourceCulture);
            }
        }

        /// <summary>
        /// The export and write variants of access and path errors are separate keys. The caller
        /// chooses between them.
        /// </summary>
        public static string APP_ACCESS_UNAUTHORIZED_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written, so only an entry with this exact name matches.
        /// </summary>
        public static string APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_DISK_FULL_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_FILE_SIZE_TOOLARGE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_FILE_SIZE_TOOLARGE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_GENERIC_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_PATH_TOO_LONG_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string APP_PROXY_AUTHENTICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PROXY_AUTHENTICATION_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string APP_PROXY_AUTHENTICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PROXY_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The _2 suffix makes this a different key from APP_SERVER_ACCESS_ERROR_MESSAGE. Neither
        /// falls back to the other.
        /// </summary>
        public static string APP_SERVER_ACCESS_ERROR_MESSAGE_2 {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_MESSAGE_2", resourceCulture);
            }
        }

        public static string CPY_CANTDETECT_CARTRIDGE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_CANTDETECT_CARTRIDGE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_REPLACE_INK_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_REPLACE_INK_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_WRONG_PAPER_SIZE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_WRONG_PAPER_SIZE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// NOTRUNNING and NOTINSTALLED are separate keys, even though their titles sit in different
        /// runs of this class.
        /// </summary>
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// Returned as stored for the resolved culture. This class applies no placeholders.
        /// </summary>
        public static string HOU_RUNFUNCTION_NEED_ADDITIONAL_APP_MESSAGE {
            get {
                return ResourceManager.GetString("HOU_RUNFUNCTION_NEED_ADDITIONAL_APP_MESSAGE", resourceCulture);
            }
        }

        public static string HOU_RUNFUNCTION_RESTART_PC_MESSAGE {
            get {
                return ResourceManager.GetString("HOU_RUNFUNCTION_RESTART_PC_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The title key below is a separate entry. Both must be read to show a complete error.
        /// </summary>
        public static string SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_GUIDE_INPUT_FILE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_INPUT_FILE_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_NETWORK_UNAVAILABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_UNAVAILABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SCAN_CARD_USING_BUSPOWER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_CARD_USING_BUSPOWER_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SCAN_EMBOSSED_CARD_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_EMBOSSED_CARD_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from SCN_SCAN_PAPER_JAM_ERROR_MESSAGE in the first run. The names are similar,
        /// but the lookups are independent.
        /// </summary>
        public static string SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_SCAN_PAPER_USING_BUSPOWER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_USING_BUSPOWER_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written. The lookup matches it only against an identically
        /// named entry.
        /// </summary>
        public static string SCN_TOOMUCHDOC_IN_YOUDOU_TRAY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TOOMUCHDOC_IN_YOUDOU_TRAY_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The create and edit variants of the cancel and exit functions are four separate keys. A
        /// caller must choose which one to read.
        /// </summary>
        public static string WFL_CREATE_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_CANCEL_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_CREATE_EXIT_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_EXIT_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_EDIT_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_EDIT_CANCEL_FUNCTION", resourceCulture);
            }
        }

        public static string WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE. The two prefixes keep them
        /// independent.
        /// </summary>
        public static string WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The last property follows the same pattern as every other one. It reads the shared
        /// manager, passes its own name as the key and uses resourceCulture, and it returns null
        /// when no culture level holds the entry.
        /// </summary>
        public static string WFL_USER_NOT_SAVED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE", resourceCulture);
            }
        }
    }
}
