// Keys only (no .resx is tracked): the two keys that DisplayNameService reads and none of 012's Resources*.Designer.cs
// holds, in the same plain ResourceManager style as theirs.
namespace Elravo.UI.Wpf.Properties {
    public partial class Resources {
        
        public static string INF_CATEGORY_PRODUCT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_PRODUCT", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_OTHER {
            get {
                return ResourceManager.GetString("INF_CATEGORY_OTHER", resourceCulture);
            }
        }
    }
}
