// The wizard's resources by key (no .resx is tracked): the display strings through ResourceManager, and the
// connection-type images, blank placeholders while the resource set holds none.
namespace MainInst.Properties {
    using System;
    using System.Drawing;
    using System.Reflection;

    internal class Resources {
        /// <summary>
        /// Created on the first read of ResourceManager and reused by every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until a culture is set, and lookups then fall back to the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    // The base name must match the embedded resource name; if no such resource set
                    // exists, lookups throw MissingManifestResourceException, which GetBitmap and
                    // ResourceProvider catch.
                    resourceMan = new global::System.Resources.ResourceManager("MainInst.Properties.Resources", typeof(Resources).GetTypeInfo().Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Set by ResourceProvider.ChangeCulture, and every later string and bitmap lookup
            // reads it.
            set {
                resourceCulture = value;
            }
        }

        internal static Bitmap connectionType_USB {
            get {
                return GetBitmap("connectionType_USB");
            }
        }

        internal static Bitmap connectionType_LAN {
            get {
                return GetBitmap("connectionType_LAN");
            }
        }

        internal static Bitmap connectionType_WLAN {
            get {
                return GetBitmap("connectionType_WLAN");
            }
        }

        /// <summary>
        /// Returns the named image in the current culture, or a new 1x1 bitmap when the key is
        /// absent, is not a Bitmap, or no resource set exists, so callers never get null.
        /// </summary>
        private static Bitmap GetBitmap(string key) {
            try {
                Bitmap bitmap = ResourceManager.GetObject(key, resourceCulture) as Bitmap;
                if (bitmap != null) {
                    return bitmap;
                }
            }
            catch (global::System.Resources.MissingManifestResourceException) {
            }
            return new Bitmap(1, 1);
        }
    }
}
