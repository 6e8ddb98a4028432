/*
 * Pairs a FileType value with a display name and an optional automation ID. It also derives one
 * representative file extension from FileTypeManager's extension list for that type.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using Elravo.UI.Core.ValueObjects;

    public class FileTypeDisplayObject
    {

        public FileTypeDisplayObject(FileType fileType, string displayName, string automationId = "")
        {
            this.FileType = fileType;
            this.DisplayName = displayName;
            this.AutomationID = automationId;
        }

        public FileType FileType { get; private set; }

        public string DisplayName { get; private set; }

        public string AutomationID { get; private set; }

        /// <summary>
        /// Computed on every read rather than stored. The first entry of FileTypeManager's list
        /// wins, so a type listed with two extensions yields the first one, and an empty list
        /// yields null.
        /// </summary>
        public string Extension
        {
            get
            {
                var extensions = FileTypeManager.GetExtensionList(this.FileType);
                if (extensions.Count > 0)
                {
                    return extensions[0];
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
