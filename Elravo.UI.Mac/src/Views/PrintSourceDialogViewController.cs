/*
 * Lists the available print sources in a collection view and reports the chosen one to the view
 * model. InitializeViews styles the view, sets the prompt text and wraps each
 * PrintSourceDisplayInfo in a MacPrintSourceDisplayInfo inside an exported NSMutableArray for
 * key-value access. The Objective-C action ButtonClicked: receives one wrapper and runs
 * ItemSelectedCommand with its PrintSource. No bindings are made, so the list shows the view
 * model's collection as it stood when InitializeViews ran.
 */
using System;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    [Register("PrintSourceDialogViewController")]
    public class PrintSourceDialogViewController : ElravoViewControllerBase
    {
        #region ScrollUpdateField
        /// <summary>
        /// Null until InitializeViews builds it, so reads of MacPrintSourceDisplayInfoArray before
        /// then return null.
        /// </summary>
        private NSMutableArray macPrintSourceDisplayInfoArray;

        /// <summary>
        /// Read-only for key-value coding; because the backing field is assigned directly,
        /// InitializeViews announces the change by hand.
        /// </summary>
        [Export(nameof(MacPrintSourceDisplayInfoArray))]
        private NSMutableArray MacPrintSourceDisplayInfoArray
        {
            get
            {
                return macPrintSourceDisplayInfoArray;
            }
        }
        #endregion

        #region Constructor        
        public PrintSourceDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PrintSourceDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public PrintSourceDialogViewController() : base("PrintSourceDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
        #endregion

        #region protected property
        public new PrintSourceDialogView View => (PrintSourceDialogView)base.View;
        public new PrintSourceDialogViewModel ViewModel
        {
            get => (PrintSourceDialogViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
        /// <summary>
        /// Marks this controller as dialog content for the base class, unlike the preview screen.
        /// </summary>
        protected override bool IsDialogViewController { get { return true; } }
        #endregion

        #region Outlets
        [Outlet]
        private NSCollectionView CollectionView { get; set; }

        [Outlet]
        private NSTextField PrintSourceLabel { get; set; }

        [Outlet]
        private NSScrollView ScrollView { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and clears it, so a second call finds nothing left to
        /// release.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (CollectionView != null)
            {
                CollectionView.Dispose();
                CollectionView = null;
            }
            if (ScrollView != null)
            {
                ScrollView.Dispose();
                ScrollView = null;
            }
            if (PrintSourceLabel != null)
            {
                PrintSourceLabel.Dispose();
                PrintSourceLabel = null;
            }
        }
        #endregion

        #region Protected Method
        protected override void InitializeViews()
        {
            View.BackgroundColor = NSColor.WindowBackground;
            PrintSourceLabel.StringValue = Resources.PRT_GUIDE_SOURCE_SELECTION_MESSAGE;
            ScrollView.BackgroundColor = NSColor.Clear;
            CollectionView.BackgroundColors = new NSColor[] { NSColor.WindowBackground };

            // WillChangeValue and DidChangeValue surround both the creation of the array and its
            // filling, so observers are notified once, with the full list.
            WillChangeValue(nameof(MacPrintSourceDisplayInfoArray));
            macPrintSourceDisplayInfoArray = new NSMutableArray();

            foreach (PrintSourceDisplayInfo info in ViewModel.PrintSourceDisplayInfoCollection)
            {
                macPrintSourceDisplayInfoArray.Add(new MacPrintSourceDisplayInfo(info));
            }

            DidChangeValue(nameof(MacPrintSourceDisplayInfoArray));
        }

        protected override void SetBindings()
        {
        }
        #endregion

        #region Action
        [Export("ButtonClicked:")]
        public void ButtonClicked(MacPrintSourceDisplayInfo obj)
        {
            // CanExecute is checked first, so a click while the command is unavailable does
            // nothing.
            if (ViewModel.ItemSelectedCommand.CanExecute(obj.PrintSource))
            {
                ViewModel.ItemSelectedCommand.Execute(obj.PrintSource);
            }
        }
        #endregion
    }
}
