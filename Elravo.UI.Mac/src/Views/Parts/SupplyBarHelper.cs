/*
 * Shows ink/toner levels by mapping supply status display objects onto a fixed list of prebuilt
 * view slots, one slot per index. Replace and Add take the container at the given index and
 * refresh its bar, its status icon and its color icon from the first new item. AllClear hides
 * every slot without touching stored values. SupplyBarViewContainerCollection must be assigned
 * before any of these calls. Indexes past its end are ignored.
 */
using AppKit;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Collections;
using System.Collections.ObjectModel;

namespace Elravo.UI.Mac.Views.Parts
{
    public class SupplyBarHelper
    {
        /// <summary>
        /// インク残量表示コレクション
        /// </summary>
        public Collection<SupplyBarViewContainer> SupplyBarViewContainerCollection { get; set; }

        /// <summary>
        /// インク残量のステータス情報一覧
        /// </summary>
        public ObservableCollection<InkTonerSupplyStatusDisplayObject> SupplyDisplayObjectCollection { get; set; }

        /// <summary>
        /// インク・トナー残量情報を非表示にする。
        /// </summary>
        private void HideInkTonerSupplyStatusDisplay()
        {
            // A null SupplyBarViewContainerCollection makes this foreach throw, so the collection
            // must be set before AllClear runs.
            foreach (SupplyBarViewContainer barViews in SupplyBarViewContainerCollection)
            {
                barViews.Hidden();
            }
        }

        /// <summary>
        /// Only newItems[0] is read. The index selects an existing slot in the container
        /// collection, not a position in the data.
        /// </summary>
        internal void Replace(int index, IList newItems)
        {
            // Items of any other type leave the slot unchanged.
            if (newItems[0] is not InkTonerSupplyStatusDisplayObject displayObject)
            {
                return;
            }

            // When there are more supplies than slots, the extras are dropped silently. For
            // example, with 4 containers, index 4 returns here.
            if (SupplyBarViewContainerCollection.Count <= index)
            {
                return;
            }

            var barViewContainer = SupplyBarViewContainerCollection[index];
            UpdateBarView(barViewContainer.BarView, displayObject);
            UpdateSupplyStatusIcon(barViewContainer.StatusIcon, displayObject.SupplyStatus.SupplyStatusType.ID);
            UpdateColorIcon(barViewContainer.ColorIcon, displayObject.ColorIconPath);
        }

        internal void Add(int index, IList newItems)
        {
            // Slots are fixed views, so adding an item just fills the slot at that index, the same
            // as replacing it.
            Replace(index, newItems);
        }

        internal void AllClear()
        {
            // Slots are only hidden. The next Replace makes the bar visible again because
            // UpdateBarView passes hidden: false.
            HideInkTonerSupplyStatusDisplay();
        }

        private void UpdateBarView(SupplyBarView barView, InkTonerSupplyStatusDisplayObject displayObject)
        {
            if (barView is null)
            {
                return;
            }

            barView.Update(hidden: false, displayObject.ShortName, displayObject.ResidualQuantity, displayObject.MaxResidualQuantity);
        }

        private void UpdateColorIcon(NSImageView imageView, string path)
        {
            if (imageView is null)
            {
                return;
            }

            if (string.IsNullOrEmpty(path))
            {
                imageView.Hidden = true;
                return;
            }

            imageView.Image = NSImage.ImageNamed(path);
            imageView.Hidden = false;
        }

        private void UpdateSupplyStatusIcon(NSImageView imageView, string iD)
        {
            if (imageView is null)
            {
                return;
            }

            // The string ID is converted to a SupplyStatusType first. Two enum values share the
            // empty icon.
            var statusType = DeviceStatusService.GetSupplyStatusType(iD);
            switch (statusType)
            {
                case SupplyStatusType.EmptyOrError:
                case SupplyStatusType.IS_EMPTY:
                    imageView.Image = NSImage.ImageNamed("ink_empty");
                    imageView.Hidden = false;
                    break;
                case SupplyStatusType.NearEmptyOrWarning:
                    imageView.Image = NSImage.ImageNamed("ink_low");
                    imageView.Hidden = false;
                    break;
                case SupplyStatusType.None:
                    imageView.Image = NSImage.ImageNamed("ink_unknown");
                    imageView.Hidden = false;
                    break;
                // Any other status, such as a normal level, hides the icon rather than showing
                // one.
                default:
                    imageView.Hidden = true;
                    break;
            }
        }
    }

    /// <summary>
    /// Groups the three views for one supply slot. ColorIcon is optional and defaults to null,
    /// which is why every use of it is null-checked.
    /// </summary>
    public class SupplyBarViewContainer
    {
        public SupplyBarView BarView;
        public NSImageView StatusIcon;
        public NSImageView ColorIcon;

        public SupplyBarViewContainer(SupplyBarView barView, NSImageView statusIcon, NSImageView colorIcon = null)
        {
            BarView = barView;
            StatusIcon = statusIcon;
            ColorIcon = colorIcon;
        }

        public void Hidden()
        {
            if (BarView is not null)
            {
                BarView.Hidden = true;
            }

            if (StatusIcon is not null)
            {
                StatusIcon.Hidden = true;
            }

            if (ColorIcon is not null)
            {
                ColorIcon.Hidden = true;
            }
        }
    }
}
