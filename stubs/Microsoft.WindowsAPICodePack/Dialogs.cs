// Stands in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Dialogs): CommonOpenFileDialog over WPF's OpenFolderDialog/OpenFileDialog.
using System;
using System.Windows;
using Microsoft.Win32;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    /// <summary>Picks a folder (IsFolderPicker) or a file; FileName is the chosen path after Ok.</summary>
    public class CommonOpenFileDialog : IDisposable
    {
        public string Title { get; set; }
        public bool IsFolderPicker { get; set; }
        public bool EnsureReadOnly { get; set; }
        /// <summary>Only file-system items can be picked through the WPF dialogs, whatever this says.</summary>
        public bool AllowNonFileSystemItems { get; set; }
        /// <summary>The folder shown when InitialDirectory is empty.</summary>
        public string DefaultDirectory { get; set; }
        public string InitialDirectory { get; set; }
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog(Window ownerWindow)
        {
            var initial = string.IsNullOrEmpty(InitialDirectory) ? DefaultDirectory : InitialDirectory;
            bool? shown;
            string chosen;
            if (IsFolderPicker)
            {
                var dialog = new OpenFolderDialog { Title = Title, InitialDirectory = initial };
                shown = ownerWindow == null ? dialog.ShowDialog() : dialog.ShowDialog(ownerWindow);
                chosen = dialog.FolderName;
            }
            else
            {
                var dialog = new OpenFileDialog { Title = Title, InitialDirectory = initial, ReadOnlyChecked = EnsureReadOnly };
                shown = ownerWindow == null ? dialog.ShowDialog() : dialog.ShowDialog(ownerWindow);
                chosen = dialog.FileName;
            }
            if (shown != true) return CommonFileDialogResult.Cancel;
            FileName = chosen;
            return CommonFileDialogResult.Ok;
        }

        public CommonFileDialogResult ShowDialog() => ShowDialog(null);

        public void Dispose()
        {
        }
    }
}
