/*
 * Shows the scan actions as a collection view whose items read MacScanActionDisplayObjectArray
 * through key-value coding. Each ScanActionDisplayObject is wrapped in a
 * MacScanActionDisplayObject for AppKit. When an item's button calls ScanActionButtonClicked with
 * its wrapper, the controller unwraps OriginObj and passes it to ActionSelectedCommand. The action
 * buttons are enabled only while the view model's scan results collection holds at least one
 * entry.
 */
using System.Collections.ObjectModel;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Extensions;
using MvvmCross.Commands;
using MvvmCross.Core;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("ScanActionViewController")]
    public class ScanActionViewController : ElravoViewControllerBase
    {
        public ScanActionViewController(NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public ScanActionViewController(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        public ScanActionViewController()
            : base("ScanActionView", NSBundle.MainBundle)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Narrows base.View to ScanActionView; the cast throws if the nib loads another class.
        /// </summary>
        public new ScanActionView View => (ScanActionView)base.View;

        public new ScanActionViewModel ViewModel
        {
            get => (ScanActionViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            this.View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Resources.PCL.OEM.Controls.Colors.MainBackground);
            // The collection view takes an array of background colours; a single entry gives every
            // item the main background.
            this.ScanActionCollectionView.BackgroundColors = new NSColor[] { ColorUtil.ConvertNSColorFromString(Resources.PCL.OEM.Controls.Colors.MainBackground) };
            this.ScanActionScrollView.ScrollEnable = false;
            this.ScanActionLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_SCAN_ACTION + StringUtil.ColonAndSpace;

            // Re-checks enablement whenever the scan results change: going from 0 to 1 result
            // enables every action button, and emptying the results disables them all.
            this.ViewModel.GetScanResultsObject().CollectionChanged += (sender, e) =>
            {
                bool isActionButtonEnabled = this.ViewModel.GetScanResultsObject().Count > 0;
                for (int i = 0; i < this.ViewModel.ScanActionCollection.Count; i++)
                {
                    // Each item's action button is found as the subview with tag 10 in the item's
                    // view; items without such a button are skipped.
                    var item = (NSButton)this.ScanActionCollectionView.GetItem(i).View.ViewWithTag(10);
                    if (item != null)
                    {
                        item.Enabled = isActionButtonEnabled;
                    }
                }
            };
        }

        /// <summary>
        /// Each read builds a new NSMutableArray with new wrapper objects, so wrappers from
        /// separate reads are different instances.
        /// </summary>
        [Export("MacScanActionDisplayObjectArray")]
        private NSMutableArray MacScanActionDisplayObjectArray => this.ViewModel.ScanActionCollection.ToNSMutableArray();

        /// <summary>
        /// Exported under the selector "ScanActionButtonClicked:" so AppKit can call it with the
        /// clicked item's wrapper. The command receives the original core object and runs only if
        /// it allows execution.
        /// </summary>
        [Export(nameof(ScanActionButtonClicked) + ":")]
        public void ScanActionButtonClicked(MacScanActionDisplayObject obj)
        {
            if (this.ViewModel.ActionSelectedCommand.CanExecute())
            {
                this.ViewModel.ActionSelectedCommand.Execute(obj.OriginObj);
            }
        }

        protected override void SetBindings()
        {
        }

        [Outlet]
        private NSCollectionView ScanActionCollectionView { get; set; }

        [Outlet]
        private NSTextField ScanActionLabel { get; set; }

        [Outlet]
        private CustomScrollView ScanActionScrollView { get; set; }

        /// <summary>
        /// Disposes each outlet only if it is set, then clears it.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (ScanActionScrollView != null)
            {
                ScanActionScrollView.Dispose();
                ScanActionScrollView = null;
            }

            if (ScanActionCollectionView != null)
            {
                ScanActionCollectionView.Dispose();
                ScanActionCollectionView = null;
            }

            if (ScanActionLabel != null)
            {
                ScanActionLabel.Dispose();
                ScanActionLabel = null;
            }
        }
    }

    [Register("ScanActionView")]
    public class ScanActionView : ElravoViewBase
    {
        public ScanActionView(NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public ScanActionView(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }
    }

    /// <summary>
    /// Helpers that turn core scan action objects into the NSObject wrappers AppKit reads.
    /// </summary>
    internal static class ScanActionDisplayObjectExtension
    {
        public static MacScanActionDisplayObject ToNSObj(this ScanActionDisplayObject obj)
        {
            return new MacScanActionDisplayObject(obj);
        }

        /// <summary>
        /// Keeps the order of the source collection; an empty collection gives an empty array.
        /// </summary>
        public static NSMutableArray<MacScanActionDisplayObject> ToNSMutableArray(this ObservableCollection<ScanActionDisplayObject> obj)
        {
            var nsArry = new NSMutableArray<MacScanActionDisplayObject>();
            foreach (var scanSettingObj in obj)
            {
                nsArry.Add(scanSettingObj.ToNSObj());
            }

            return nsArry;
        }
    }
}
