/*
 * Drives four supply bars, each a bar view paired with a status icon, from the view model's
 * SupplyDisplayObjectCollection. InitializeViews wraps the eight outlets into containers and hands
 * them to a SupplyBarHelper. It then subscribes to the collection's change event and seeds the
 * helper with the items already present. Afterwards UpdateSupplyDisplayObject forwards Reset, Add
 * and Replace notifications to that same helper, the only state the handlers share. SetBindings
 * hides the whole bar area when the device status turns supply info off, and OnWindowClose removes
 * the change handler.
 */
using System;
using System.Linq.Expressions;
using System.Diagnostics.Contracts;
using Foundation;
using AppKit;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Converters;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("FunctionExecutionPanelSupplyBarViewController")]
    public class FunctionExecutionPanelSupplyBarViewController : Base.ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public FunctionExecutionPanelSupplyBarViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public FunctionExecutionPanelSupplyBarViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public FunctionExecutionPanelSupplyBarViewController() : base("FunctionExecutionPanelSupplyBarView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        //strongly typed view accessor
        public new FunctionExecutionPanelSupplyBarView View
        {
            get
            {
                // Explicit cast, so a root view of any other type throws InvalidCastException
                // instead of returning null.
                return (FunctionExecutionPanelSupplyBarView)base.View;
            }
        }

        public new FunctionExecutionPanelSupplyBarViewModel ViewModel
        {
            get
            {
                // Same explicit cast for the view model; an incompatible view model throws here.
                return (FunctionExecutionPanelSupplyBarViewModel)base.ViewModel;
            }
        }

        protected override bool IsDialogViewController => false;

        #region Binding views

        /// <summary>
        /// Built in InitializeViews before the change handler is attached, because
        /// UpdateSupplyDisplayObject calls into it on every notification.
        /// </summary>
        SupplyBarHelper supplyBarHelper;

        protected override void InitializeViews()
        {
            // List order fixes slot order: index 0 is SupplyBarView1 with SupplyStatusIcon1, and
            // index 3 is SupplyBarView4 with SupplyStatusIcon4.
            var supplyBarViewContainerCollection = new Collection<SupplyBarViewContainer>()
            {
                new SupplyBarViewContainer(SupplyBarView1, SupplyStatusIcon1),
                new SupplyBarViewContainer(SupplyBarView2, SupplyStatusIcon2),
                new SupplyBarViewContainer(SupplyBarView3, SupplyStatusIcon3),
                new SupplyBarViewContainer(SupplyBarView4, SupplyStatusIcon4),
            };

            supplyBarHelper = new SupplyBarHelper()
            {
                SupplyBarViewContainerCollection = supplyBarViewContainerCollection,
            };

            // Subscribing here lets later Add, Replace and Reset notifications reach the helper;
            // the loop below covers the items present now.
            ViewModel.SupplyDisplayObjectCollection.CollectionChanged += UpdateSupplyDisplayObject;
            int index = 0;
            foreach (var item in ViewModel.SupplyDisplayObjectCollection)
            {
                // Each existing item goes in as a one-element array at its own position, the same
                // shape as an Add notification; with three items the calls use indices 0, 1 and 2.
                supplyBarHelper.Add(index++, new[] { item });
            }
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<FunctionExecutionPanelSupplyBarViewController, FunctionExecutionPanelSupplyBarViewModel>();

            // InvertBoolConverter maps ShowSupplyInfo true to Hidden false, so the bar area shows
            // only while supply info is on.
            set.Bind(SupplyBarView).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowSupplyInfo).WithConversion(new InvertBoolConverter());

            set.Apply();
        }

        #endregion

        #region IDisposable

        private void UpdateSupplyDisplayObject(Object sender, NotifyCollectionChangedEventArgs e)
        {
            //消耗品情報項目変更イベントをハンドルする
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Reset:
                    // Reset carries no item list, so the helper clears every slot.
                    supplyBarHelper.AllClear();
                    break;
                case NotifyCollectionChangedAction.Add:
                    // NewStartingIndex is the slot of the first added item, and NewItems may hold
                    // several consecutive items.
                    supplyBarHelper.Add(e.NewStartingIndex, e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // Replace rewrites slots starting at NewStartingIndex with the new items.
                    supplyBarHelper.Replace(e.NewStartingIndex, e.NewItems);
                    break;
                // Remove, Move and any other action leave the bars as they are.
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Move:
                default:
                    break;
            }
        }

        protected override void OnWindowClose()
        {
            // The collection's event holds a reference to this controller, so the handler is
            // detached before the base closes the window.
            ViewModel.SupplyDisplayObjectCollection.CollectionChanged -= UpdateSupplyDisplayObject;
            base.OnWindowClose();
        }
        #endregion

        #region Outlets

        [Outlet]
        NSView SupplyBarView { get; set; }

        [Outlet]
        SupplyBarView SupplyBarView1 { get; set; }

        [Outlet]
        SupplyBarView SupplyBarView2 { get; set; }

        [Outlet]
        SupplyBarView SupplyBarView3 { get; set; }

        [Outlet]
        SupplyBarView SupplyBarView4 { get; set; }

        [Outlet]
        NSImageView SupplyStatusIcon1 { get; set; }

        [Outlet]
        NSImageView SupplyStatusIcon2 { get; set; }

        [Outlet]
        NSImageView SupplyStatusIcon3 { get; set; }

        [Outlet]
        NSImageView SupplyStatusIcon4 { get; set; }

        void ReleaseDesignerOutlets()
        {
            // Each outlet is disposed and nulled only when set, so the method also works when an
            // outlet was never connected or was already released.
            if (SupplyBarView != null)
            {
                SupplyBarView.Dispose();
                SupplyBarView = null;
            }

            if (SupplyBarView1 != null)
            {
                SupplyBarView1.Dispose();
                SupplyBarView1 = null;
            }

            if (SupplyBarView2 != null)
            {
                SupplyBarView2.Dispose();
                SupplyBarView2 = null;
            }

            if (SupplyBarView3 != null)
            {
                SupplyBarView3.Dispose();
                SupplyBarView3 = null;
            }

            if (SupplyBarView4 != null)
            {
                SupplyBarView4.Dispose();
                SupplyBarView4 = null;
            }

            if (SupplyStatusIcon1 != null)
            {
                SupplyStatusIcon1.Dispose();
                SupplyStatusIcon1 = null;
            }

            if (SupplyStatusIcon2 != null)
            {
                SupplyStatusIcon2.Dispose();
                SupplyStatusIcon2 = null;
            }

            if (SupplyStatusIcon3 != null)
            {
                SupplyStatusIcon3.Dispose();
                SupplyStatusIcon3 = null;
            }

            if (SupplyStatusIcon4 != null)
            {
                SupplyStatusIcon4.Dispose();
                SupplyStatusIcon4 = null;
            }
        }

        #endregion
    }
}
