/*
 * Builds the folder and drive shortcut lists used to browse for print sources, and turns directory
 * paths into names for display. Folder shortcuts come from Windows special folders through
 * SpecialFolderService; each gets a display name, a directory and a pack icon URI, and is dropped
 * when its path does not exist or has no name. Drive shortcuts come from a single
 * DriveInfo.GetDrives snapshot, grouped by type. The constructor records the path of every
 * SpecialFolderCSIDL value once. The two display-name methods look paths up in that record so they
 * can show the shell's display name for a special folder instead of the last path segment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    public class ShortcutListService : IShortcutListService
    {
        #region field
        /// <summary>
        /// CSIDL to path, filled once in the constructor. A special folder relocated later still
        /// matches only its old path.
        /// </summary>
        private Dictionary<SpecialFolderService.SpecialFolderCSIDL, string> specialFolderNameDictionary;

        /// <summary>
        /// The folders offered as shortcuts. GetFolder maps each one to a CSIDL and an icon.
        /// </summary>
        private enum FolderType
        {
            MyPicture,
            MyDocument,
            Desktop,
        }
        #endregion

        public ShortcutListService()
        {
            this.specialFolderNameDictionary = this.GetSpecialFolderNameDictionary();
        }

        /// <summary>
        /// フォルダのショートカットリストの取得
        /// </summary>
        /// <param name="printSource">印刷ソース</param>
        /// <returns>フォルダのショートカットリスト</returns>
        public List<ShortcutInfo> GetShortcutFolderList(PrintSource printSource)
        {
            var list = new List<ShortcutInfo>();

            // Photo gives My Pictures then Desktop, and Document gives My Documents then Desktop.
            // Any other PrintSource returns an empty list.
            switch (printSource)
            {
                case PrintSource.Photo:
                    this.AddShortcutInfoIfNeeded(FolderType.MyPicture, list);
                    this.AddShortcutInfoIfNeeded(FolderType.Desktop, list);
                    break;

                case PrintSource.Document:
                    this.AddShortcutInfoIfNeeded(FolderType.MyDocument, list);
                    this.AddShortcutInfoIfNeeded(FolderType.Desktop, list);
                    break;
            }

            return list;
        }

        /// <summary>
        /// Folders that GetFolder rejects are skipped, so the list can hold fewer than two entries.
        /// </summary>
        private void AddShortcutInfoIfNeeded(FolderType folderType, List<ShortcutInfo> shortcutInfoList)
        {
            var shortcutInfo = this.GetFolder(folderType);
            if (shortcutInfo != null)
            {
                shortcutInfoList.Add(shortcutInfo);
            }
        }

        /// <summary>
        /// ドライブのショートカットリストの取得
        /// </summary>
        /// <returns>ドライブのショートカットリスト</returns>
        public List<ShortcutInfo> GetShortcutDriveList()
        {
            // The one drive snapshot is filtered four times, so the result is ordered fixed,
            // optical, removable, then network. Drives of other types, such as Ram, Unknown or
            // NoRootDirectory, never appear.
            var driveList = new List<ShortcutInfo>();

            // すべてのドライブを取得
            var driveInfoList = DriveInfo.GetDrives();

            // ハードドライブの取得
            driveList.AddRange(this.GetDriveList(DriveType.Fixed, driveInfoList));

            // CD-ROMドライブの取得
            driveList.AddRange(this.GetDriveList(DriveType.CDRom, driveInfoList));

            // リムーバブルドライブの取得
            driveList.AddRange(this.GetDriveList(DriveType.Removable, driveInfoList));

            // ネットワークドライブの取得
            driveList.AddRange(this.GetDriveList(DriveType.Network, driveInfoList));

            return driveList;
        }

        /// <summary>
        /// ドキュメントのショートカットリストの取得
        /// </summary>
        /// <returns>ドキュメントのショートカットリスト</returns>
        public ShortcutInfo GetDocumentFolder()
        {
            // Null when the Documents folder does not resolve, does not exist or has no display
            // name.
            return this.GetFolder(FolderType.MyDocument);
        }

        /// <summary>
        /// 表示するなディレクトリ名の取得
        /// </summary>
        /// <param name="directory">ディレクトリ</param>
        /// <returns>表示するディレクトリ名</returns>
        public string GetDisplayDirectoryName(IDirectory directory)
        {
            if (this.specialFolderNameDictionary.ContainsValue(directory.Path) == true)
            {
                // A match is guaranteed by the ContainsValue check. If several CSIDLs share a
                // path, the first one in the dictionary's enumeration wins.
                var pair = this.specialFolderNameDictionary.Where(item => item.Value.Equals(directory.Path)).FirstOrDefault();

                return SpecialFolderService.GetSpecialFolderName(pair.Key);
            }
            else
            {
                // DirectoryInfo.Name is the last path segment, e.g. C:\Work\Scans gives "Scans",
                // while a root such as D:\ gives "D:\". An ill-formed path throws from the
                // constructor.
                var directoryInfo = new DirectoryInfo(directory.Path);
                if (directoryInfo != null)
                {
                    return directoryInfo.Name;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 表示するなディレクトリ名の取得（ショートカットを解決しないバージョン）
        /// </summary>
        /// <param name="directory">ディレクトリ</param>
        /// <returns>表示するディレクトリ名</returns>
        public string GetDisplayDirectoryNameWithoutShortcutConvert(IDirectory directory)
        {
            // Directories of type ShortcutImpl skip the lookup and keep their own Name, even when
            // their path equals a special folder's. No DirectoryInfo is built in this method.
            if (this.specialFolderNameDictionary.ContainsValue(directory.Path) == true && !(directory is ShortcutImpl))
            {
                var pair = this.specialFolderNameDictionary.Where(item => item.Value.Equals(directory.Path)).FirstOrDefault();

                return SpecialFolderService.GetSpecialFolderName(pair.Key);
            }
            return directory.Name;
        }

        public bool IsReady(ShortcutInfo shotrcutInfo)
        {
            // DriveInfo is built from the shortcut's directory path. For a drive with no media,
            // such as an empty optical drive, IsReady is false.
            var drive = new DriveInfo(shotrcutInfo.Directory.Path); // ドライブの取得
            return drive.IsReady;
        }

        /// <summary>
        /// フォルダの取得
        /// </summary>
        /// <param name="folderType"></param>
        /// <returns></returns>
        private ShortcutInfo GetFolder(FolderType folderType)
        {
            var list = new ShortcutInfo();
            string path;

            switch (folderType)
            {
                case FolderType.MyPicture:
                    list.DisplayName = SpecialFolderService.GetSpecialFolderName(SpecialFolderService.SpecialFolderCSIDL.CSIDL_MYPICTURES);
                    path = SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_MYPICTURES);
                    list.IconUrl = @"pack://application:,,,/Resources/Image/07_Print_Photo/png/directory_mypicture.png";
                    break;
                case FolderType.MyDocument:
                    list.DisplayName = SpecialFolderService.GetSpecialFolderName(SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL);
                    path = SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL);
                    list.IconUrl = @"pack://application:,,,/Resources/Image/07_Print_Photo/png/directory_mydocument.png";
                    break;
                case FolderType.Desktop:
                    list.DisplayName = SpecialFolderService.GetSpecialFolderName(SpecialFolderService.SpecialFolderCSIDL.CSIDL_DESKTOP);
                    path = SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_DESKTOP);
                    list.IconUrl = @"pack://application:,,,/Resources/Image/07_Print_Photo/png/directory_desktop.png";
                    break;
                default:
                    path = null;
                    break;
            }

            // All three checks must pass. GetSpecialFolderPath returns an empty string when the
            // shell call fails, Directory.Exists("") is false, and so an unresolved folder yields
            // null rather than a shortcut with no directory.
            if (path != null && Directory.Exists(path) && string.IsNullOrEmpty(list.DisplayName) == false)
            {
                list.Directory = new DirectoryImpl(new DirectoryInfo(path));
            }
            else
            {
                return null;
            }

            return list;
        }

        /// <summary>
        /// 特定の種類のドライブリストを取得
        /// </summary>
        /// <param name="driveType"></param>
        /// <param name="driveInfoList"></param>
        /// <returns></returns>
        private List<ShortcutInfo> GetDriveList(DriveType driveType, DriveInfo[] driveInfoList)
        {
            // Only the four cases below are ever passed in. Any other type would leave the name
            // and icon empty.
            string displayName = "";
            string displayIcon = "";

            switch (driveType)
            {
                case DriveType.Fixed:
                    displayName = Properties.Resources.PRT_SHORTCUT_LOCALDISK;
                    displayIcon = @"pack://application:,,,/Resources/Image/07_Print_Photo/png/directory_disk.png";

                    break;
                case DriveType.CDRom:
                    displayName = Properties.Resources.PRT_SHORTCUT_OPTICALDISK;
                    displayIcon = @"pack://application:,,,/Resources/Image/07_Print_Photo/png/directory_disk_rom.png";
                    break;
                case DriveType.Removable:
                    displayName = Properties.Resources.PRT_SHORTCUT_REMOVABLEDISK;
                    displayIcon = @"pack://application:,,,/Resources/Image/07_Print_Photo/png/directory_removable.png";
                    break;
                case DriveType.Network:
                    displayName = Properties.Resources.PRT_SHORTCUT_NETWORKDRIVE;
                    displayIcon = @"pack://application:,,,/Resources/Image/07_Print_Photo/png/directory_disk_network.png";
                    break;
            }

            var driveList = new List<ShortcutInfo>();

            foreach (var addDrive in driveInfoList)
            {
                if (this.ShouldAddDrive(driveType, addDrive))
                {
                    var list = new ShortcutInfo();
                    // The trailing backslash is trimmed, so drive D:\ becomes "<resource label>
                    // (D:)".
                    list.DisplayName = displayName + " (" + addDrive.Name.TrimEnd('\\') + ")";

                    // The root directory, e.g. "D:\", is what opening the shortcut browses.
                    var directoryPath = addDrive.RootDirectory.FullName;
                    list.Directory = new DirectoryImpl(new DirectoryInfo(directoryPath));

                    list.IconUrl = displayIcon;

                    driveList.Add(list);
                }
            }
            return driveList;
        }

        /// <summary>
        /// 追加されるドライブかの判定
        /// </summary>
        /// <param name="targetDriveType">対象のドライブの種類</param>
        /// <param name="addDrive">追加ドライブ</param>
        /// <returns>返却値(True:追加される Fadse:追加されない)</returns>
        private bool ShouldAddDrive(DriveType targetDriveType, DriveInfo addDrive)
        {
            // The type is checked first, so IsReady is only queried for drives of the requested
            // type. A non-network drive must also be ready, which leaves out, e.g., a card reader
            // with no card. Network drives are listed whatever their state.
            bool result = false;
            if (addDrive.DriveType == targetDriveType)
            {
                // ドライブの種類がネットワークドライブのときは無条件に追加
                if (addDrive.DriveType == DriveType.Network)
                {
                    result = true;
                }
                else
                {
                    result = addDrive.IsReady;
                }
            }
            return result;
        }

        private Dictionary<SpecialFolderService.SpecialFolderCSIDL, string> GetSpecialFolderNameDictionary()
        {
            var dictionary = new Dictionary<SpecialFolderService.SpecialFolderCSIDL, string>();

            // Every enum value is included, the common all-users folders among them. A value the
            // shell cannot resolve is stored as an empty string. Add cannot throw, since the enum
            // values are distinct.
            foreach (SpecialFolderService.SpecialFolderCSIDL value in Enum.GetValues(typeof(SpecialFolderService.SpecialFolderCSIDL)))
            {
                dictionary.Add(value, SpecialFolderService.GetSpecialFolderPath(value));
            }

            return dictionary;
        }
    }
}
