/*
 * Supplies shortcut information for the Mac UI; GetDocumentFolder builds a new ShortcutInfo with
 * its parameterless constructor on every call, so each caller gets its own instance with default
 * values.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
    public class ShortcutListService : IShortcutListService {
        public string GetDisplayDirectoryName(IDirectory path) {
            throw new System.NotImplementedException();
        }

        public string GetDisplayDirectoryNameWithoutShortcutConvert(IDirectory path) {
            throw new System.NotImplementedException();
        }

        public ShortcutInfo GetDocumentFolder() {
            return new ShortcutInfo();
        }

        public List<ShortcutInfo> GetShortcutDriveList() {
            throw new System.NotImplementedException();
        }

        public List<ShortcutInfo> GetShortcutFolderList(PrintSource printSource) {
            throw new System.NotImplementedException();
        }

        public bool IsReady(ShortcutInfo shotrcutInfo) {
            throw new System.NotImplementedException();
        }
    }
}
