// Keys only (no .resx is tracked), written from the callers that read Elravo.UI.Resources.PCL.OEM.Controls.Colors (006, the Mac front end); the same plain ResourceManager style as Controls/Colors.Designer.cs.
namespace Elravo.UI.Resources.PCL.OEM.Controls {
    /// <summary>
    /// Exposes each string of the resource set named "Elravo.UI.Resources.PCL.OEM.Controls.Colors"
    /// as a static property whose name is its key. Every property goes through the one shared
    /// ResourceManager and the one shared Culture, and each read calls GetString again.
    /// </summary>
    public class Colors {
        
        /// <summary>
        /// Shared by all properties. It stays null until ResourceManager is first read and is then
        /// kept for the rest of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set. GetString with a null culture uses the calling thread's
        /// current UI culture, so until then each read follows that thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal, so code outside this assembly cannot create an instance; none is needed, since
        /// every member is static.
        /// </summary>
        internal Colors() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource exactly. If this assembly
                    // holds no such resource, the first GetString call throws
                    // MissingManifestResourceException rather than returning null.
                    resourceMan = new global::System.Resources.ResourceManager("Elravo.UI.Resources.PCL.OEM.Controls.Colors", typeof(Colors).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Static, so setting it changes the lookups of every property for all callers. Set it
        /// before reading values that must come from one culture.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each property passes its own name as the key. A key the resource set lacks yields null,
        /// so callers must handle a null string.
        /// </summary>
        public static string BasicButtonBorderLine {
            get {
                return ResourceManager.GetString("BasicButtonBorderLine", resourceCulture);
            }
        }

        public static string BasicButtonNormal {
            get {
                return ResourceManager.GetString("BasicButtonNormal", resourceCulture);
            }
        }

        public static string BasicImageButtonNormal {
            get {
                return ResourceManager.GetString("BasicImageButtonNormal", resourceCulture);
            }
        }

        public static string BorderLine {
            get {
                return ResourceManager.GetString("BorderLine", resourceCulture);
            }
        }

        public static string CategoryListBorderColor {
            get {
                return ResourceManager.GetString("CategoryListBorderColor", resourceCulture);
            }
        }

        public static string CloudSignOutText {
            get {
                return ResourceManager.GetString("CloudSignOutText", resourceCulture);
            }
        }

        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        public static string Gray {
            get {
                return ResourceManager.GetString("Gray", resourceCulture);
            }
        }

        public static string HomeClicked {
            get {
                return ResourceManager.GetString("HomeClicked", resourceCulture);
            }
        }

        public static string HomeHover {
            get {
                return ResourceManager.GetString("HomeHover", resourceCulture);
            }
        }

        /// <summary>
        /// InkBK, InkC, InkM and InkY are four separate keys, and each reads only its own entry. A
        /// culture-specific set may override any one of them while the rest fall back to the
        /// neutral resources.
        /// </summary>
        public static string InkBK {
            get {
                return ResourceManager.GetString("InkBK", resourceCulture);
            }
        }

        public static string InkC {
            get {
                return ResourceManager.GetString("InkC", resourceCulture);
            }
        }

        public static string InkM {
            get {
                return ResourceManager.GetString("InkM", resourceCulture);
            }
        }

        public static string InkY {
            get {
                return ResourceManager.GetString("InkY", resourceCulture);
            }
        }

        public static string Line01 {
            get {
                return ResourceManager.GetString("Line01", resourceCulture);
            }
        }

        public static string Line02 {
            get {
                return ResourceManager.GetString("Line02", resourceCulture);
            }
        }

        public static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }

        public static string MainBackground {
            get {
                return ResourceManager.GetString("MainBackground", resourceCulture);
            }
        }

        public static string MainText {
            get {
                return ResourceManager.GetString("MainText", resourceCulture);
            }
        }

        public static string NotificationBackground {
            get {
                return ResourceManager.GetString("NotificationBackground", resourceCulture);
            }
        }

        public static string Primary {
            get {
                return ResourceManager.GetString("Primary", resourceCulture);
            }
        }

        public static string PushWorkflowSettingBackground {
            get {
                return ResourceManager.GetString("PushWorkflowSettingBackground", resourceCulture);
            }
        }

        public static string PushWorkflowSettingBorderLine {
            get {
                return ResourceManager.GetString("PushWorkflowSettingBorderLine", resourceCulture);
            }
        }

        public static string StartButtonBorderLine {
            get {
                return ResourceManager.GetString("StartButtonBorderLine", resourceCulture);
            }
        }

        public static string StartButtonClicked {
            get {
                return ResourceManager.GetString("StartButtonClicked", resourceCulture);
            }
        }

        public static string StartButtonNormal {
            get {
                return ResourceManager.GetString("StartButtonNormal", resourceCulture);
            }
        }

        public static string Sub {
            get {
                return ResourceManager.GetString("Sub", resourceCulture);
            }
        }

        /// <summary>
        /// Text, like Main, Sub and Primary, is only a key name; the returned string is whatever
        /// the resource set stores under it.
        /// </summary>
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }

        public static string VersionBorderLine {
            get {
                return ResourceManager.GetString("VersionBorderLine", resourceCulture);
            }
        }

        /// <summary>
        /// White is looked up like the rest. The class adds no default, so an absent entry reaches
        /// callers as null.
        /// </summary>
        public static string White {
            get {
                return ResourceManager.GetString("White", resourceCulture);
            }
        }
    }
}
