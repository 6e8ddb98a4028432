// Keys only (no .resx is tracked), written from the callers that read Elravo.UI.Resources.PCL.OEM.Strings (015's SecureScanViewModel); the same plain ResourceManager style as Strings/Resources.cs.
namespace Elravo.UI.Resources.PCL.OEM.Strings {
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Elravo.UI.Resources.PCL.OEM.Strings.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string APP_AUTHENTICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }

        public static string SCN_SECURESCAN_ANOTHERUSER_ERROR {
            get {
                return ResourceManager.GetString("SCN_SECURESCAN_ANOTHERUSER_ERROR", resourceCulture);
            }
        }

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
    }
}
