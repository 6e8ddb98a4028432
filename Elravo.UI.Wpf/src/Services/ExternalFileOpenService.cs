/*
 * Shows the Windows file and folder pickers and turns the user's choice into paths, IFile objects
 * or an IDirectory result. Every file dialog goes through the private GetSelectFileList, which
 * gets its filter from GetFilter and the extension table built in the constructor. The public
 * entry points only choose the filter name, the title and the multi-selection flag before calling
 * it. Both kinds of dialog are owned by the active application window, and that window is
 * activated again once the dialog closes. Folder selection reports failure through
 * FileSystemResult instead of throwing.
 */
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using Elravo.UI.Wpf.Services;
using Elravo.UI.Wpf.Properties;
using MvvmCross.Platform;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Wpf.Views;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform.Core;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// 機能：外部アプリケーション参照サーブ
    /// </summary>
    public class ExternalFileOpenService : IExternalFileOpenService 
    {
        /// <summary>
        ///　ファイル拡張子
        ///　複数ファイルの拡張子と表示名<br/>
        ///　例）*.bmp;*.gif;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.jfif <br/>
        /// </summary>
        private Dictionary<FileType, string> fileExtentionFilterDictionary;

        /// <summary>
        /// ファイル拡張子辞書
        /// </summary>
        public ExternalFileOpenService()
        {

            // Each value is one or more wildcard patterns, each ending in a semicolon, so the
            // values for several types can be joined directly into one pattern list.
            fileExtentionFilterDictionary = new Dictionary<FileType, string>
            {
                // ビットマップ
                { FileType.Bmp, "*.bmp;" },
                
                // Jpeg（JFIF含む）
                { FileType.Jpeg, "*.jpg;*.jpeg;" },
                
                // Tiff
                { FileType.Tiff, "*.tif;*.tiff;" },
                
                // PNG
                { FileType.Png, "*.png;" },
                
                // Gif
                { FileType.Gif, "*.gif;" },
                
                // XPS
                { FileType.Xps, "*.xps;" },
                
                // PDF
                { FileType.Pdf, "*.pdf;" },
                
                // Word
                { FileType.Msword, "*.doc;*.docx;" },
                
                // Excel
                { FileType.Excel, "*.xls;*.xlsx;" },
                
                // Powerpoint
                { FileType.Powerpoint, "*.ppt;*.pptx;" },
                
                // テキスト
                { FileType.Text, "*.txt;*.text;" },

                // exe
                { FileType.Exe, "*.exe;" }
                
            };
        }
        
        /// <summary>
        /// フィルター
        /// </summary>
        /// <param name="fileTypeList"></param>
        /// <param name="filterName"></param>
        /// <returns></returns>
        private string GetFilter(List<FileType> fileTypeList, string filterName)
        {
           // Builds a single-entry OpenFileDialog filter of the form name|patterns. For example,
           // [Bmp, Jpeg] with the name (Images) gives (Images)|*.bmp;*.jpg;*.jpeg;. Patterns
           // follow the list order, and a type listed twice is appended twice.
           string patterns = "";
           foreach (FileType fileType in fileTypeList)
           {
               // A type with no entry in the table is skipped. An empty list, or one made only of
               // such types, gives a filter with nothing after the bar.
               if (fileExtentionFilterDictionary.ContainsKey(fileType))
               {
                   patterns += fileExtentionFilterDictionary[fileType];
               }
           }
           return string.Format("{0}|{1}", filterName, patterns);
        }
        
        /// <summary>
        ///　選択ファイルリスト
        /// </summary>
        /// <param name="fileTypeList"></param>
        /// <param name="allowMultiSelection"></param>
        /// <param name="filterName"></param>
        /// <param name="dialogTitle"></param>
        /// <returns></returns>
        private List<string> GetSelectFileList(List<FileType> fileTypeList, bool allowMultiSelection, string filterName, string dialogTitle = null)
        {
            List<string> list = new List<string>();    
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = GetFilter(fileTypeList, filterName);
            if (!string.IsNullOrEmpty(dialogTitle))
            {
                dlg.Title = dialogTitle;
            }
            dlg.Multiselect = allowMultiSelection;
            // SingleOrDefault gives null when no window is active and throws
            // InvalidOperationException if more than one window reports IsActive.
            Window window = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive);
            // ShowDialog returns a nullable bool, so only an explicit true counts as a confirmed
            // choice. False or null leaves the list empty.
            bool? result = dlg.ShowDialog(window);
            if (result == true)
            {
                // FileNames holds every selected path, or a single path when Multiselect is off.
                foreach(var filePath  in dlg.FileNames)
                {
                    list.Add(filePath);
                }
            }
            // Gives focus back to the window that owned the dialog. This is skipped when no window
            // was active.
            window?.Activate();
            return list;
        }

        /// <summary>
        /// 選択されたアプリケーションを取得する
        /// </summary>
        /// <returns></returns>
        public string GetSelectedApplication()
        {
            // This text becomes the filter's display name. No title is passed, so the dialog keeps
            // its default title.
            string filterName = "(*.exe)";
            List<FileType> fileTypeList = new List<FileType>() { FileType.Exe };
            bool allowMultiSelection = false;

            // A string third argument binds this call to the private overload. FirstOrDefault
            // gives null when the user cancels, because the list is then empty.
            return GetSelectFileList(fileTypeList, allowMultiSelection, filterName).FirstOrDefault();
        }

        /// <summary>
        ///　選択ファイルリストを取得する
        /// </summary>
        /// <param name="fileTypeList"></param>
        /// <param name="allowMultiSelection"></param>
        /// <param name="printMode"></param>
        /// <returns></returns>
        public List<IFile> GetSelectFiles(List<FileType> fileTypeList, bool allowMultiSelection, PrintMode printMode)
        {
            // The printMode argument binds this call to the public overload below, which supplies
            // the localized filter name and title. Each path becomes a FileImpl over a FileInfo,
            // in the order the dialog returned them.
            return this.GetSelectFileList(fileTypeList, allowMultiSelection, printMode)
                .Select(path => new FileImpl(new FileInfo(path)))
                .ToList<IFile>();
        }
       
        /// <summary>
        ///　選択ファイルリストを取得する
        /// </summary>
        /// <param name="fileTypeList"></param>
        /// <param name="allowMultiSelection"></param>
        /// <param name="printMode"></param>
        /// <returns></returns>
        public List<string> GetSelectFileList(List<FileType> fileTypeList, bool allowMultiSelection, PrintMode printMode)
        {
            // Photo mode labels the filter with the photo resource string, and every other mode
            // uses the document one. The patterns themselves come only from fileTypeList.
            string filterName = printMode.Equals(PrintMode.Photo) ? Resources.PRT_PRINT_FILE_PHOTO : Resources.PRT_PRINT_FILE_DOCUMENT;
            string dialogTitle = Resources.PRT_SELECT_FILE_TITLE;
            return this.GetSelectFileList(fileTypeList, allowMultiSelection, filterName, dialogTitle);
        }

        /// <summary>
        /// ディレクトリ選択
        /// </summary>
        /// <param name="defaultDirectoryPath">デフォルトのディレクトリ文字列</param>
        /// <returns></returns>
        public FileSystemResult<IDirectory> GetSelectDirectory(string defaultDirectoryPath)
        {
            // This is the same active-window lookup as the file dialog: null when no window is
            // active, an exception when several are.
            var window = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive);
            using (var dialog = new CommonOpenFileDialog())
            {
                dialog.IsFolderPicker = true;
                dialog.EnsureReadOnly = false;
                dialog.AllowNonFileSystemItems = false;
                dialog.DefaultDirectory = defaultDirectoryPath;
                dialog.InitialDirectory = defaultDirectoryPath;

                // The owner overload is used only when a window was found. Otherwise the picker is
                // shown without an owner.
                var result = window != null ? dialog.ShowDialog(window) : dialog.ShowDialog();
                window?.Activate();
                if (result == CommonFileDialogResult.Ok)
                {
                    var directoryPath = dialog.FileName;
                    try
                    {
                        // Building the DirectoryInfo can throw. A too-long path maps to
                        // TOO_LONG_DIRECTORY_PATH, and any other exception maps to
                        // INVALID_DIRECTORY; both return a null value.
                        return new FileSystemResult<IDirectory>(
                            new DirectoryImpl(
                            new DirectoryInfo(directoryPath)), 
                            FileSystemError.None);
                    }
                    catch (PathTooLongException)
                    {
                        return new FileSystemResult<IDirectory>(null, FileSystemError.TOO_LONG_DIRECTORY_PATH);
                    }
                    catch (Exception)
                    {
                        return new FileSystemResult<IDirectory>(null, FileSystemError.INVALID_DIRECTORY);
                    }
                }
                // 未選択時
                else
                {
                    // Cancelling also reports FileSystemError.None, so a cancel differs from a
                    // success only by the null value.
                    return new FileSystemResult<IDirectory>(null, FileSystemError.None);
                }
             }
        }
        
        
        /// <summary>
        /// フォルダを取得する
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns></returns>
        public IDirectory GetDirectory(string path)
        {
            // Returns the parent folder of path, so C:\docs\a.pdf gives C:\docs. For a root path
            // GetParent returns null, and that null is passed to DirectoryImpl as it is.
            var directoryInfo = Directory.GetParent(path);
            return new DirectoryImpl(directoryInfo);
        }

        /// <summary>
        /// ファイルからディレクトリを取得する
        /// </summary>
        /// <param name="file">ファイル</param>
        /// <returns></returns>
        public IDirectory GetDirectory(IFile file)
        {
            // Passing the file's Path gives the folder that contains the file.
            return this.GetDirectory(file.Path);
        }

    }
}
