namespace Elravo.UI.Wpf.Properties {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to H&quot; can be displayed as 12 o&apos;clock (e.g., 9,8, 12).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_H_12 {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_H_12", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to H&quot; can be displayed as 24 o&apos;clock (e.g., 09,08, 23).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_H_24 {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_H_24", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HH&quot; can be displayed as 12 o&apos;clock in full digit (e.g., 09, 08, 12).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_HH_12 {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_HH_12", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HH&quot; can be displayed as 24 o&apos;clock in full digit (e.g., 09, 08, 23).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_HH_24 {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_HH_24", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MM&quot; can be displayed as&quot;MI&quot;.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_M_MINUTES {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_M_MINUTES", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to M&quot; can be displayed as month.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_M_MONTH {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_M_MONTH", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MI&quot; or &quot;mm&quot; is presented by &quot;MI&quot;.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MM_MINUTES {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MM_MINUTES", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to M&quot; or &quot;mm&quot; can be displayed as m&quot;.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MM_MONTH {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MM_MONTH", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to mmm&quot; is displayed as Jan, Feb, Mar, Apr, May, Jun, Jul, Aug, Sep, Oct, Nov, Dec.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MMM_MONTH {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MMM_MONTH", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to mmmm is displayed as January, February, March, April, May, June, July, August, September, October, November, December.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MMMM_MONTH {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_MMMM_MONTH", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PC&quot; is displayed as &quot;AM&quot; or &quot;PM&quot; according to the time set in the system.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_PC {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_PC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RR&quot; is displayed as&quot; standard era&quot;. Japan : From &quot;M&quot; to &quot;Heisei&quot;.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_RR {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_RR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to S&quot; can be displayed as&quot; seconds&quot; (e.g., 09, 08, 21).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_S {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_S", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SS&quot; can be displayed as&quot; seconds (two digits)&quot; (e.g., 09, 08, 21).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_SS {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_SS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TIME&quot; can be displayed as&quot; seconds (two digits)&quot; (e.g., 09, 08, 21).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_TIME {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_TIME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to USER&quot; can be displayed as&quot; seconds (two digits)&quot; (e.g., 09, 08, 21).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_USER {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_USER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to YY&quot; can be displayed as&quot; year (last two digits)&quot; (e.g., 99,01).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_YY {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_YY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to YYYY&quot; can be displayed as&quot; year (4 digits)&quot; (e.g., 1999,2001).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_MACRO_YYYY {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_MACRO_YYYY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to -Enter the template body in &quot;Message&quot; -Use the macro code to present the status, etc. -&quot; % PC% &quot;, etc. enclosed in &quot; % &quot; is added as free text I will do it..
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_METHOD_1 {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_METHOD_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to -If you want to use the Japanese calendar display: Check &quot;Use Japanese calendar&quot; last- Use the replacement code for yyyy (year) /mm (month) /dd (day).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_METHOD_2 {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_METHOD_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to -To use the western calendar: Do not check &quot;Use the Japanese calendar&quot;.
        ///- Use the replacement code for YYYY (year) /MM (month) /DD (day).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_SUBJECT_TO_USE_ENGLISH_CALENDAR {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_SUBJECT_TO_USE_ENGLISH_CALENDAR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to -Not much user time, Synchronization with OS time.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_SYNC_OS_TIME {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_SYNC_OS_TIME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HELP_TITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HELP_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to How to use.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_HOW_TO_USE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_HOW_TO_USE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Insert macro code.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_INSERT_MACRO {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_INSERT_MACRO", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Macro code is displayed as a value when the file is stored.
        ///
        ///(Can be set up to 64 characters.)
        ///
        ///Macro code embedded in Message#10640;&quot;%DD%&quot;#10641;(replacement code)
        ///Replaced by a real number at the time of storage.
        ///Example)If Message is entered with &quot;%DD%Schedule&quot;, file A, &quot;20th_Schedule_output_setting_file A.pdf&quot;
        ///It is displayed as..
        ///
        ///You can insert a macro code into the text string entered in message by pressing &quot;Insert Macro Code&quot;.
        ///
        ///- If you have not entered anything in Message#10640;&quot;April_output_settings.pdf&quot;#10641;, it will be displayed like this.
        ///
        ///** Inserting a macro code will place an extra cold &quot;%&quot; in the h [rest of the text can be cut off due to length limits]&quot;;.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_INSERT_MACRO_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_INSERT_MACRO_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to date.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_DATE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_DATE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hour.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_HOUR {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_HOUR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minute.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_MINUTE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_MINUTE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_MONTH {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_MONTH", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Page count of scanned data.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_PAGE_COUNT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Second.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_SECOND {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_SECOND", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Total page count used.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_TOTAL_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_TOTAL_PAGE_COUNT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MACRO_YEAR {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MACRO_YEAR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset the counter.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_RESET_COUNTER {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_RESET_COUNTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use the Japanese calendar (Japanese version only).
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_USE_ENGLISH_CALENDAR {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_USE_ENGLISH_CALENDAR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When using the Japanese calendar, replace &quot;YEAR/MM/DD&quot; with &quot;Year/Month/Day&quot;.
        /// </summary>
        public static string SCN_SAVE_ADVANCE_MODE_USE_ENGLISH_CALENDAR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_ADVANCE_MODE_USE_ENGLISH_CALENDAR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change to advanced setting mode.
        /// </summary>
        public static string SCN_SAVE_CHANGE_TO_ADVANCE_MODE {
            get {
                return ResourceManager.GetString("SCN_SAVE_CHANGE_TO_ADVANCE_MODE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change to standard setting mode.
        /// </summary>
        public static string SCN_SAVE_CHANGE_TO_STANDARD_MODE {
            get {
                return ResourceManager.GetString("SCN_SAVE_CHANGE_TO_STANDARD_MODE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connecting with the server..
        /// </summary>
        public static string SCN_SAVE_CONNECTING {
            get {
                return ResourceManager.GetString("SCN_SAVE_CONNECTING", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Total size of attached files.
        /// </summary>
        public static string SCN_SAVE_EMAIL_ATTACHMENT_SIZE {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_ATTACHMENT_SIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm scan settings..
        /// </summary>
        public static string SCN_SAVE_EMAIL_CONFIRMATION {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_CONFIRMATION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to After the scan setting, tap [Start scanning].
        ///
        ///To send, tap [Send].
        ///.
        /// </summary>
        public static string SCN_SAVE_EMAIL_MAIN_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_MAIN_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sending email setting.
        /// </summary>
        public static string SCN_SAVE_EMAIL_SETTING {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_SETTING", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set to preview before sending.
        /// </summary>
        public static string SCN_SAVE_EMAIL_SETTING_PREVIEW_BEFORE_SEND {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_SETTING_PREVIEW_BEFORE_SEND", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set as send without preview.
        /// </summary>
        public static string SCN_SAVE_EMAIL_SETTING_SEND_WITHOUT_PREVIEW {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_SETTING_SEND_WITHOUT_PREVIEW", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        public static string SCN_SAVE_EMAIL_SUBJECT {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_SUBJECT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning mail transmission setting.
        /// </summary>
        public static string SCN_SAVE_EMAIL_TITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_EMAIL_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FTP server is not set.
        ///
        ///Please set the FTP server.
        ///.
        /// </summary>
        public static string SCN_SAVE_FTP_SERVER_NOT_SET {
            get {
                return ResourceManager.GetString("SCN_SAVE_FTP_SERVER_NOT_SET", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set FTP server.
        /// </summary>
        public static string SCN_SAVE_FTP_SERVER_SET_COMPLETE {
            get {
                return ResourceManager.GetString("SCN_SAVE_FTP_SERVER_SET_COMPLETE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FTP server setting.
        /// </summary>
        public static string SCN_SAVE_FTP_SERVER_SETTING {
            get {
                return ResourceManager.GetString("SCN_SAVE_FTP_SERVER_SETTING", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please enter the host address, port number, user name, password, timeout value, and check as needed. Encode.
        ///When finished, tap [OK].
        ///.
        /// </summary>
        public static string SCN_SAVE_FTP_SERVER_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_FTP_SERVER_SETTING_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FTP server setting.
        /// </summary>
        public static string SCN_SAVE_FTP_SERVER_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_FTP_SERVER_SETTING_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to   If the same file name exists, it will be overwritten without giving a warning..
        /// </summary>
        public static string SCN_SAVE_OVERWRITE {
            get {
                return ResourceManager.GetString("SCN_SAVE_OVERWRITE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save location.
        /// </summary>
        public static string SCN_SAVE_PLACE {
            get {
                return ResourceManager.GetString("SCN_SAVE_PLACE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To.
        /// </summary>
        public static string SCN_SAVE_RECEIVER_EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("SCN_SAVE_RECEIVER_EMAIL_ADDRESS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public static string SCN_SAVE_SENDER_EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("SCN_SAVE_SENDER_EMAIL_ADDRESS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Encrypt.
        /// </summary>
        public static string SCN_SAVE_SERVER_SETTING_ENCRYPT {
            get {
                return ResourceManager.GetString("SCN_SAVE_SERVER_SETTING_ENCRYPT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host Address.
        /// </summary>
        public static string SCN_SAVE_SERVER_SETTING_HOST_ADDRESS {
            get {
                return ResourceManager.GetString("SCN_SAVE_SERVER_SETTING_HOST_ADDRESS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port Number.
        /// </summary>
        public static string SCN_SAVE_SERVER_SETTING_PORT_NUMBER {
            get {
                return ResourceManager.GetString("SCN_SAVE_SERVER_SETTING_PORT_NUMBER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Timeout time.
        /// </summary>
        public static string SCN_SAVE_SERVER_SETTING_TIMEOUT {
            get {
                return ResourceManager.GetString("SCN_SAVE_SERVER_SETTING_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Timeout (while trying to connect).
        /// </summary>
        public static string SCN_SAVE_SERVER_SETTING_TIMEOUT_WHEN_CONNECT {
            get {
                return ResourceManager.GetString("SCN_SAVE_SERVER_SETTING_TIMEOUT_WHEN_CONNECT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Timeout (when sending data).
        /// </summary>
        public static string SCN_SAVE_SERVER_SETTING_TIMEOUT_WHEN_SEND {
            get {
                return ResourceManager.GetString("SCN_SAVE_SERVER_SETTING_TIMEOUT_WHEN_SEND", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        public static string SCN_SAVE_SERVER_SETTING_USERNAME {
            get {
                return ResourceManager.GetString("SCN_SAVE_SERVER_SETTING_USERNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Share Setting.
        /// </summary>
        public static string SCN_SAVE_SHARE_SETTING {
            get {
                return ResourceManager.GetString("SCN_SAVE_SHARE_SETTING", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please enter the host address, port number, timeout value, and tap [OK].
        /// </summary>
        public static string SCN_SAVE_SMTP_SERVER_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_SMTP_SERVER_SETTING_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saving to PC.
        /// </summary>
        public static string SCN_SAVE_TO_PC_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Now saving to PC...
        /// </summary>
        public static string SCN_SAVE_TO_PC_SAVING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_SAVING_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning transmission setting (PC save).
        /// </summary>
        public static string SCN_SAVE_TO_PC_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan to SharePoint.
        /// </summary>
        public static string SCN_SAVE_TO_SHAREPOINT_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_SHAREPOINT_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan to SharePoint Online.
        /// </summary>
        public static string SCN_SAVE_TO_SHAREPOINTONLINE_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_SHAREPOINTONLINE_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occurred during sending..
        /// </summary>
        public static string SCN_SAVE_TRANSMISSION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TRANSMISSION_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning transmission failed.
        /// </summary>
        public static string SCN_SAVE_TRANSMISSION_ERROR_MESSAGE1 {
            get {
                return ResourceManager.GetString("SCN_SAVE_TRANSMISSION_ERROR_MESSAGE1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Try again..
        /// </summary>
        public static string SCN_SAVE_TRANSMISSION_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("SCN_SAVE_TRANSMISSION_ERROR_MESSAGE2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact technical support for assistance..
        /// </summary>
        public static string SCN_SAVE_TRANSMISSION_ERROR_MESSAGE3 {
            get {
                return ResourceManager.GetString("SCN_SAVE_TRANSMISSION_ERROR_MESSAGE3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string SCN_SAVE_TRANSMISSION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TRANSMISSION_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The scanned data has been sent successfully.
        ///
        ///To scan next, tap [OK] to display the home screen.
        ///.
        /// </summary>
        public static string SCN_SAVE_TRANSMISSION_SUCCEED_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Completed successfully.
        /// </summary>
        public static string SCN_SAVE_TRANSMISSION_SUCCEED_TITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to   Use the Japanese calendar.
        /// </summary>
        public static string SCN_SAVE_USE_ENGLISH_CALENDAR {
            get {
                return ResourceManager.GetString("SCN_SAVE_USE_ENGLISH_CALENDAR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Action.
        /// </summary>
        public static string SCN_SCAN_ACTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_ACTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The document is jammed. Please remove all documents from the input unit..
        /// </summary>
        public static string SCN_SCAN_CARD_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_CARD_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning of the document was stopped because a jam occurred while scanning was in progress..
        /// </summary>
        public static string SCN_SCAN_CARD_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_CARD_JAM_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When using card scanning, be sure to use the bus power (USB cable) or AC adapter..
        /// </summary>
        public static string SCN_SCAN_CARD_USING_BUSPOWER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_CARD_USING_BUSPOWER_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to For embossed cards or IC cards, use the document feeding tray and turn off cropping and the &quot;Skip blank pages&quot; option..
        /// </summary>
        public static string SCN_SCAN_EMBOSSED_CARD_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_EMBOSSED_CARD_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SCAN.
        /// </summary>
        public static string SCN_SCAN_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error has occurred..
        /// </summary>
        public static string SCN_SCAN_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan terminated with error..
        /// </summary>
        public static string SCN_SCAN_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please set the original document..
        /// </summary>
        public static string SCN_SCAN_GUIDE_PAPER_SET_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GUIDE_PAPER_SET_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan terminated due to paper jam..
        /// </summary>
        public static string SCN_SCAN_PAPER_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A paper jam has occurred..
        /// </summary>
        public static string SCN_SCAN_PAPER_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning terminated due to paper jam or because original too long..
        /// </summary>
        public static string SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Paper jam or paper is too long..
        /// </summary>
        public static string SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When using batch, make sure to use the bus power (USB cable) or AC adapter..
        /// </summary>
        public static string SCN_SCAN_PAPER_USING_BUSPOWER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_USING_BUSPOWER_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preset.
        /// </summary>
        public static string SCN_SCAN_PRESET {
            get {
                return ResourceManager.GetString("SCN_SCAN_PRESET", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan preview.
        /// </summary>
        public static string SCN_SCAN_PREVIEW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning transmission setting.
        /// </summary>
        public static string SCN_SCAN_SETTING {
            get {
                return ResourceManager.GetString("SCN_SCAN_SETTING", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transmit Scan to Cloud.
        /// </summary>
        public static string SCN_SCAN_TO_CLOUD_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_TO_CLOUD_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FTP server save scan.
        /// </summary>
        public static string SCN_SCAN_TO_FTP_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_TO_FTP_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send to FTP Server.
        /// </summary>
        public static string SCN_SCAN_TO_FTP_SERVER {
            get {
                return ResourceManager.GetString("SCN_SCAN_TO_FTP_SERVER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan transmission setting.
        /// </summary>
        public static string SCN_SCAN_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Now scanning...
        /// </summary>
        public static string SCN_SCANNING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCANNING_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning during scan.
        /// </summary>
        public static string SCN_SCANNING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCANNING_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text Searchable PDF.
        /// </summary>
        public static string SCN_SEARCHABLE_PDF {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text Recognition is effective only for PDF files..
        /// </summary>
        public static string SCN_SEARCHABLE_PDF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SCN_SECURESCAN_ACCOUNTLOCK_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_ACCOUNTLOCK_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SCN_SECURESCAN_ANOTHERUSER_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_ANOTHERUSER_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want the machine administrator to manage your user name, password and PIN?.
        /// </summary>
        public static string SCN_SECURESCAN_CONFIRM_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_CONFIRM_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want the machine administrator to manage your user name, password and PIN?.
        /// </summary>
        public static string SCN_SECURESCAN_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_DIALOG_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SCN_SECURESCAN_NOTSFL_MODEL {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_NOTSFL_MODEL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to authenticate by Scan Flow Link.
        /// </summary>
        public static string SCN_SECURESCAN_NOTSFL_TITLE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_NOTSFL_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SCN_SECURESCAN_NOTSFL_USERINFO_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_NOTSFL_USERINFO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SCN_SECURESCAN_OS_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_OS_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan Flow Link login.
        /// </summary>
        public static string SCN_SECURESCAN_SFL_TITLE {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_SFL_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SCN_SECURESCAN_USERINFO_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_USERINFO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select another application.
        /// </summary>
        public static string SCN_SELECT_ANOTHER_APPLICATION_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SELECT_ANOTHER_APPLICATION_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select preset.
        /// </summary>
        public static string SCN_SELECT_SCAN_PRESET {
            get {
                return ResourceManager.GetString("SCN_SELECT_SCAN_PRESET", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected image.
        /// </summary>
        public static string SCN_SELECTED_IMAGE {
            get {
                return ResourceManager.GetString("SCN_SELECTED_IMAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send to Email.
        /// </summary>
        public static string SCN_SEND_EMAIL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SEND_EMAIL_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning, and then send by email.
        ///
        ///To change the email setting, tap [Cancel] to display the scan send settings screen and change it.
        ///.
        /// </summary>
        public static string SCN_SEND_EMAIL_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEND_EMAIL_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning transmission to email failed..
        /// </summary>
        public static string SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the email setting and try again..
        /// </summary>
        public static string SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE1 {
            get {
                return ResourceManager.GetString("SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the setting or change the pixel type to [Color] or [Grayscale]..
        /// </summary>
        public static string SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send.
        /// </summary>
        public static string SCN_SEND_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SEND_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send to Email or Attach to Email.
        /// </summary>
        public static string SCN_SEND_OR_ATTACH_TO_EMAIL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SEND_OR_ATTACH_TO_EMAIL_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan to Email.
        /// </summary>
        public static string SCN_SEND_TO_EMAIL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SEND_TO_EMAIL_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Separation condition with blank pages can not be selected.
        ///Please change scan settings or select another &quot;Separation condition&quot;..
        /// </summary>
        public static string SCN_SEPARATION_CONDITION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEPARATION_CONDITION_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please change scan settings or select another Separation condition..
        /// </summary>
        public static string SCN_SEPARATION_CONDITION_ERROR_RETRY_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEPARATION_CONDITION_ERROR_RETRY_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid scan settings.
        /// </summary>
        public static string SCN_SEPARATION_CONDITION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SEPARATION_CONDITION_ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When using multiple save settings or 2 &quot;Separation condition completion notification setting&quot; &lt;Stable/One document&gt; or &lt;Custom&gt;, you can not use the distribution function..
        /// </summary>
        public static string SCN_SEPARATION_SWITCH_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEPARATION_SWITCH_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Distribution setting.
        /// </summary>
        public static string SCN_SEPARATION_SWITCH_TITLE {
            get {
                return ResourceManager.GetString("SCN_SEPARATION_SWITCH_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Metadata / index extraction and update, priority transmission can not be used. Can not use 2 in 1 etc simultaneously..
        /// </summary>
        public static string SCN_SET_AUTOSCAN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SET_AUTOSCAN_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string SCN_SET_IN_BOTH_ERROR {
            get {
                return ResourceManager.GetString("SCN_SET_IN_BOTH_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Key Setting.
        /// </summary>
        public static string SCN_SET_KEY_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SET_KEY_SETTING_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Key setting is not initialized.
        /// </summary>
        public static string SCN_SET_KEY_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SET_KEY_SETTING_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set the original document.
        ///
        ///Tap [Start scanning] and tap [Next].
        ///.
        /// </summary>
        public static string SCN_SET_NEXT_PAGE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SET_NEXT_PAGE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Multiple Restrictions Conflict.
        /// </summary>
        public static string SCN_SETTING_CONFLICT_2IN1 {
            get {
                return ResourceManager.GetString("SCN_SETTING_CONFLICT_2IN1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to the &lt;Multiple Restrictions&gt; setting is available for &lt;One-Page Document&gt; in &lt;Distribution Settings&gt; of the &lt;Advanced Setting&gt;, but &lt;Separation Device&gt; is selected in other &lt;Advanced Settings&gt;.
        ///
        ///To search for a &lt;Multiple Restrictions&gt; setting, tap [OK].
        /// </summary>
        public static string SCN_SETTING_CONFLICT_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SETTING_CONFLICT_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to the &lt;Multiple Restrictions&gt; setting is available for &lt;One-Page Document&gt; in &lt;Distribution Settings&gt; of the &lt;Advanced Setting&gt;, but &lt;Separation device&gt; is set in other &lt;Advanced Settings&gt;.
        ///
        ///Would you like to change the &lt;Separation device&gt; setting to &lt;No Separation&gt;?
        ///
        ///To check the separation of &lt;No Condition&gt;, click [Yes].
        ///If you change settings that are not &lt;No Condition&gt;, click [No].
        /// </summary>
        public static string SCN_SETTING_CONFLICT_QUESTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SETTING_CONFLICT_QUESTION_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Distribution by number of pages.
        /// </summary>
        public static string SCN_SETTING_CONFLICT_SEPARATE_BY_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SCN_SETTING_CONFLICT_SEPARATE_BY_PAGE_COUNT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to In &lt;Single page document&gt; of &lt;Distribution settings&gt; in &lt;Advanced Settings&gt;, use of &lt;Multiple restrictions&gt; setting is possible, and other &lt;Advanced Settings&gt; are set so that &lt;Separation device&gt;..
        /// </summary>
        public static string SCN_SETTING_CONFLICT_SEPARATION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SETTING_CONFLICT_SEPARATION_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Multiple Limit Conflict.
        /// </summary>
        public static string SCN_SETTING_CONFLICT_TITLE {
            get {
                return ResourceManager.GetString("SCN_SETTING_CONFLICT_TITLE", resourceCulture);
            }
        }
    }
}
