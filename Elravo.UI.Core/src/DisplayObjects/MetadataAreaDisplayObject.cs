/*
 * Bindable state for one metadata area drawn over a rectangle: its identifier, name, area and
 * barcode type, value, bounds, selection and resize mode, with setters raising change
 * notifications so bound views refresh. The shown setters notify on every assignment, except
 * IsSelected, which notifies only when its value differs. ResizeHandles is filled by
 * CreateResizeHandles from the current RectangleInfo, repositioned by UpdateResizeHandles and
 * emptied by RemoveResizeHandles. Changing RectangleInfo does not move the handles by itself, so
 * UpdateResizeHandles must follow a change of bounds.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Element;
using System.Collections.ObjectModel;
using System.Windows;

namespace Elravo.UI.Core.DisplayObjects
{
    public class MetadataAreaDisplayObject : MvxViewModel
    {
        private string guid;
        private string currentName;
        private string previousName;
        private MetadataAreaType areaType;
        private MetadataBarcodeType barcodeType;
        private string value;
        private Rect rectangleInfo;
        private bool isSelected;
        private bool isInResizeMode;

        public string Guid
        {
            get { return guid; }
            set
            {
                guid = value;
                RaisePropertyChanged(() => Guid);
            }
        }

        public string CurrentName
        {
            get { return currentName; }
            set
            {
                // An empty or null name falls back to PreviousName: assigning "" while
                // PreviousName is "Area1" leaves CurrentName as "Area1".
                currentName = string.IsNullOrEmpty(value) ? PreviousName : value;
                RaisePropertyChanged(() => CurrentName);
                // DisplayName is computed from CurrentName, so it must be notified here or bound
                // labels keep the old text.
                RaisePropertyChanged(() => DisplayName);
            }
        }

        public string DisplayName
        {
            get
            {
                // A 40-character name shows its first 32 characters plus "..." (35 characters); a
                // 32-character name is shown unchanged.
                if (CurrentName.Length > 32)
                    return CurrentName.Substring(0, 32) + "...";

                return CurrentName;
            }
        }

        public string PreviousName
        {
            get { return previousName; }
            set
            {
                previousName = value;
                RaisePropertyChanged(() => PreviousName);
            }
        }

        public MetadataAreaType AreaType
        {
            get { return areaType; }
            set
            {
                areaType = value;
                RaisePropertyChanged(() => AreaType);
            }

        }

        public MetadataBarcodeType BarcodeType
        {
            get { return barcodeType; }
            set
            {
                barcodeType = value;
                RaisePropertyChanged(() => BarcodeType);
            }
        }

        public string Value
        {
            get { return value; }
            set
            {
                this.value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        public Rect RectangleInfo
        {
            get { return rectangleInfo; }
            set
            {
                rectangleInfo = value;
                RaisePropertyChanged(() => RectangleInfo);
            }
        }
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Assigning the same value raises no notification.
                if (isSelected != value)
                {
                    isSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                }
            }
        }

        public bool IsInResizeMode
        {
            get { return isInResizeMode; }
            set
            {
                isInResizeMode = value;
                RaisePropertyChanged(() => IsInResizeMode);
            }
        }

        public ObservableCollection<ResizeHandleDisplayObject> ResizeHandles { get; } = new ObservableCollection<ResizeHandleDisplayObject>();

        public void CreateResizeHandles()
        {
            // Clearing first keeps repeated calls from stacking duplicate handles.
            ResizeHandles.Clear();
            // Eight handles, going clockwise from the top-left corner.
            ResizeHandleType[] allResizeHandleTypes = { ResizeHandleType.TopLeft, ResizeHandleType.TopCenter, ResizeHandleType.TopRight, ResizeHandleType.MiddleRight,
                                                       ResizeHandleType.BottomRight, ResizeHandleType.BottomCenter, ResizeHandleType.BottomLeft, ResizeHandleType.MiddleLeft};
            foreach (var resizeHandleType in allResizeHandleTypes)
            {
                ResizeHandles.Add(new ResizeHandleDisplayObject(RectangleInfo, resizeHandleType));
            }
        }


        public void UpdateResizeHandles()
        {
            foreach (ResizeHandleDisplayObject resizeHandle in ResizeHandles)
            {
                // Moves the existing handles in place to match the current bounds; if
                // CreateResizeHandles has not run, the collection is empty and nothing happens.
                resizeHandle.CalculateAndSetLocation(RectangleInfo, resizeHandle.HandleType);
            }
        }
        public void RemoveResizeHandles()
        {
            ResizeHandles.Clear();
        }

    }
}
