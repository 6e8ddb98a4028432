/*
 * Wraps a file-system entry for list display. It turns the entry's size and time into strings and
 * hands thumbnail, pool image and directory-name lookups to the injected services. Equality and
 * hashing depend on the entry's type and path, so two wrappers over the same item count as equal.
 * Refresh reloads a file entry and re-raises its name, size and time. The IsSelected setter calls
 * Refresh every time. The single-argument constructor leaves both services unset, so the
 * thumbnail, pool image and directory Name properties need the three-argument constructor.
 */
using MvvmCross.Core.ViewModels;
using System;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.DisplayObjects
{
    public class FileDisplayInfo : MvxNotifyPropertyChanged, IEquatable<FileDisplayInfo>
    {
        private IDisplayImageService displayImageService;
        private IShortcutListService shortcutListService;
        private IEntry entry;
        private bool isSelected = false;

        public IEntry Entry
        {
            get
            {
                return entry;
            }
        }

        public FileDisplayInfo (IEntry entry, IDisplayImageService displayImageService, IShortcutListService shortcutListService)
        {
            this.entry = entry;
            this.displayImageService = displayImageService;
            this.shortcutListService = shortcutListService;
        }

        public FileDisplayInfo (IEntry entry)
        {
            this.entry = entry;
        }

        public string ThumbnailPath
        {
            get
            {
                return displayImageService.GetThumbnailImage (entry.Path, entry.IsShortcut);
            }
        }

        public string LargeThumbnailPath
        {
            get
            {
                return displayImageService.GetLargeThumbnailImage (entry.Path, entry.IsShortcut);
            }
        }

        public string PoolImagePath
        {
            get
            {
                return displayImageService.GetPoolImage (entry.Path);
            }
        }

        public string Name
        {
            get
            {
                // Directories take their name from the shortcut list service; files and other
                // entries use the entry's own name.
                if (entry is IDirectory)
                {
                    return shortcutListService.GetDisplayDirectoryNameWithoutShortcutConvert (entry as IDirectory);
                }
                else
                {
                    return entry.Name;
                }
            }
        }

        public string Length
        {
            get
            {
                // Stays null for anything that is not an IFile. The size is rounded up to whole
                // kilobytes: 1 byte gives 1 KB, 1025 bytes gives 2 KB, and 0 bytes gives 0 KB. The
                // "#,0" format groups thousands, so 1234567 bytes gives 1205.6 rounded up to
                // "1,206 KB".
                string length = null;

                if (entry is IFile)
                {
                    //KB単位に変換
                    double KBLength = Math.Ceiling (((IFile)entry).Length / 1024.0);
                    length = string.Format ("{0:#,0} KB", KBLength);
                }

                return length;
            }
        }

        public string UpdatedTime
        {
            get
            {
                // In a custom format, "/" and ":" are replaced by the current culture's date and
                // time separators.
                return entry.UpdatedTime.ToString ("yyyy/MM/dd HH:mm");
            }
        }

        public bool IsDirectory
        {
            get
            {
                return entry is IDirectory;
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                //リストを再描画した後に選択済みに変更するとその項目が全リストに適用されてしまうがDeviceで原因究明対応されるまでは回避として再描画する
                Refresh ();
                // Refresh runs before the field changes, so for a file the Name, Length and
                // UpdatedTime notifications fire ahead of IsSelected. IsSelected is raised even
                // when the value is unchanged.
                isSelected = value;
                RaisePropertyChanged (() => IsSelected);
            }
        }

        /// <summary>
        /// Two wrappers are equal only when their entries have the same runtime type and the same
        /// path. A file and a directory that share a path are not equal.
        /// </summary>
        public bool Equals (FileDisplayInfo targetInfo)
        {
            bool isEquals = false;

            if (entry.GetType ().Equals (targetInfo.entry.GetType ()) &&
                entry.Path == targetInfo.entry.Path)
            {
                isEquals = true;
            }

            return isEquals;
        }

        public override bool Equals (object targetObject)
        {
            var targetModel = targetObject as FileDisplayInfo;
            bool isEquals = false;

            if (targetModel == null)
            {
                // Objects that are not FileDisplayInfo fall back to the base reference comparison.
                isEquals = base.Equals (targetObject);
            }
            else
            {
                isEquals = Equals (targetModel);
            }

            return isEquals;
        }

        public override int GetHashCode ()
        {
            // Uses the path alone, which stays consistent with Equals because equal objects always
            // share a path.
            return entry.Path.GetHashCode ();
        }

        public void Refresh ()
        {
            // Only IFile entries are reloaded. For directories this does nothing and raises no
            // notifications.
            if (entry is IFile)
            {
                IFile file = (IFile)entry;
                file.Refresh ();

                RaisePropertyChanged (() => Name);
                RaisePropertyChanged (() => Length);
                RaisePropertyChanged (() => UpdatedTime);
            }
        }
    }
}
