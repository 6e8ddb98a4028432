/*
 * Maps a file-system path to an image source for display: image files return their own path, while
 * directories, documents and everything else get a built-in pack URI icon. The public thumbnail
 * methods differ only in the size flag they pass to a shared private dispatcher. That dispatcher
 * sends directories to the shortcut or normal folder icon picker and anything else to file-type
 * matching. The pool method skips directory handling and checks only whether the path is an image.
 */
using System.IO;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// 画像の象条件を決める
    /// </summary>
    public class DisplayImageService : IDisplayImageService
    {

        /// <summary>
        /// サムネイルを取得する
        /// </summary>
        public string GetThumbnailImage(string path,bool isShortcut)
        {
            // Passes false, so folder icons come from the "_m" resource set.
            return GetThumbnailImage(path, isShortcut, false);
        }

        /// <summary>
        /// 大きいサムネイルを取得する
        /// </summary>
        public string GetLargeThumbnailImage(string path, bool isShortcut)
        {
            // Passes true, so folder icons come from the "_l" resource set; file results are the
            // same as for the normal thumbnail.
            return GetThumbnailImage(path, isShortcut, true);
        }

        /// <summary>
        /// プール表示用のアイコンを取得する。
        /// </summary>
        public string GetPoolImage(string path)
        {
            // Directories and non-image files both fall through to the no-photo placeholder here.
            if(FileTypeManager.IsImage(path))
            {
                return path;
            }

            return GetNoPhotoImage();
        }

        private string GetThumbnailImage(string path, bool isShortcut, bool requireLargeIcon)
        {
            // A path that is not an existing directory, whether a file or a missing path, is
            // classified by file type. The isShortcut flag is used only for directories.
            if (Directory.Exists(path))
            {

                if (isShortcut)
                {

                    return GetShortcutImage(path, requireLargeIcon);
                }

                return GetNormalDirectoryImage(path, requireLargeIcon);
            }

            return GetFileThumbnailImage(path);
        }

        private string GetShortcutImage(string path, bool requireLargeIcon)
        {
            var prefix = "pack://application:,,,/Resources/Image/07_Print_Photo/png/";
            string itemname;

            // Equals is an ordinal, case-sensitive comparison, so a path that differs from the
            // special folder path in letter case or by a trailing separator gets the generic icon.
            if (path.Equals(SpecialFolderService.GetSpecialFolderPath(
                    SpecialFolderService.SpecialFolderCSIDL.CSIDL_MYPICTURES)))
            {
                itemname = requireLargeIcon ? "directory_shortcut_l_mypicture.png" : "directory_shortcut_m_mypicture.png";
            }
            else if (path.Equals(SpecialFolderService.GetSpecialFolderPath(
             SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL)))
            {
                itemname = requireLargeIcon ? "directory_shortcut_l_document.png" : "directory_shortcut_m_document.png";
            }
            else if (path.Equals(SpecialFolderService.GetSpecialFolderPath(
             SpecialFolderService.SpecialFolderCSIDL.CSIDL_DESKTOP)))
            {
                itemname = requireLargeIcon ? "directory_shortcut_l_desktop.png" : "directory_shortcut_m_desktop.png";
            }
            else
            {
                itemname = requireLargeIcon ? "directory_shortcut_l.png" : "directory_shortcut_m.png";
            }

            // The prefix ends with '/', so Path.Combine appends the name without adding a
            // separator, giving for example ".../png/directory_shortcut_l.png".
            return Path.Combine(prefix, itemname);
        }

        private string GetNormalDirectoryImage(string path, bool requireLargeIcon)
        {
            var prefix = "pack://application:,,,/Resources/Image/07_Print_Photo/png/";
            string itemname;            

            // Same special-folder checks as the shortcut picker, but with "folder" resources
            // instead of "shortcut" ones.
            if (path.Equals(SpecialFolderService.GetSpecialFolderPath(
                SpecialFolderService.SpecialFolderCSIDL.CSIDL_MYPICTURES)))
            {
                itemname = requireLargeIcon ? "directory_folder_l_mypicture.png" : "directory_folder_m_mypicture.png";
            }
            else if (path.Equals(SpecialFolderService.GetSpecialFolderPath(
               SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL)))
            {
                itemname = requireLargeIcon ? "directory_folder_l_document.png" : "directory_folder_m_document.png";
            }
            else if (path.Equals(SpecialFolderService.GetSpecialFolderPath(
               SpecialFolderService.SpecialFolderCSIDL.CSIDL_DESKTOP)))
            {
                itemname = requireLargeIcon ? "directory_folder_l_desktop.png" : "directory_folder_m_desktop.png";
            }
            else
            {
                itemname = requireLargeIcon ? "directory_folder_l.png" : "directory_folder_m.png";
            }

            return Path.Combine(prefix, itemname);
            
        }

        private string GetFileThumbnailImage(string path)
        {
            string imagePath;

            // The image check comes first, so an image file returns its own path as the thumbnail
            // instead of a type icon.
            if (FileTypeManager.IsImage(path))
            {
                imagePath = path;
            }
            else if (FileTypeManager.GetFileTypeByFilePath(path) == FileType.Pdf)
            {
                // Each later branch asks for the file type again; the first matching type wins.
                // Files of any other type fall to the placeholder.
                imagePath =
                    "pack://application:,,,/Resources/Image/08_Print_Document Cloud_WorkflowLv2/png/document_pdf.png";
            }
            else if (FileTypeManager.GetFileTypeByFilePath(path) == FileType.Excel)
            {
                imagePath =
                    "pack://application:,,,/Resources/Image/08_Print_Document Cloud_WorkflowLv2/png/document_excel.png";
            }
            else if (FileTypeManager.GetFileTypeByFilePath(path) == FileType.Msword)
            {
                imagePath =
                    "pack://application:,,,/Resources/Image/08_Print_Document Cloud_WorkflowLv2/png/document_word.png";
            }
            else if (FileTypeManager.GetFileTypeByFilePath(path) == FileType.Powerpoint)
            {
                imagePath =
                    "pack://application:,,,/Resources/Image/08_Print_Document Cloud_WorkflowLv2/png/document_ppt.png";
            }
            else 
            {
                imagePath = GetNoPhotoImage();
            }
            return imagePath;
        }
        private string GetNoPhotoImage()
        {
            // Shared fallback for unrecognised files here and for non-image paths in the pool
            // view.
            return "pack://application:,,,/Resources/Image/07_Print_Photo/png/preview_no_photo.png";
        }
    }
}
