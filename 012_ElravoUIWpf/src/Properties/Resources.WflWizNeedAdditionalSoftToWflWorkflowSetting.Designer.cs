namespace Elravo.UI.Wpf.Properties
{
    public partial class Resources
    {

        public static string WFL_WIZ_NEED_ADDITIONAL_SOFT_MESSAGE
        {
            get
            {
                return ResourceManager.GetString("WFL_WIZ_NEED_ADDITIONAL_SOFT_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_WIZ_NEED_ADDITIONAL_SOFT_TITLE
        {
            get
            {
                return ResourceManager.GetString("WFL_WIZ_NEED_ADDITIONAL_SOFT_TITLE", resourceCulture);
            }
        }

        public static string WFL_WIZ_SELECT_SAVE_FOLDER_TITLE
        {
            get
            {
                return ResourceManager.GetString("WFL_WIZ_SELECT_SAVE_FOLDER_TITLE", resourceCulture);
            }
        }

        public static string WFL_WIZ_WINDOW_TITLE
        {
            get
            {
                return ResourceManager.GetString("WFL_WIZ_WINDOW_TITLE", resourceCulture);
            }
        }

        public static string WFL_WORKFLOW_NAME
        {
            get
            {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME", resourceCulture);
            }
        }

        public static string WFL_WORKFLOW_NAME_MESSAGE
        {
            get
            {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME_MESSAGE", resourceCulture);
            }
        }

        public static string WFL_WORKFLOW_SETTING
        {
            get
            {
                return ResourceManager.GetString("WFL_WORKFLOW_SETTING", resourceCulture);
            }
        }
    }
}
