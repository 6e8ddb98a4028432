/*
 * Shows a list of scan actions in a collection view and passes the one the user clicks to the view
 * model. InitializeViews sets the background colors, turns off scrolling on the custom scroll view
 * and sets the caption label. The collection view's content comes from the exported
 * MacScanActionDisplayObjectArray property, which wraps each ScanActionDisplayObject in a
 * MacScanActionDisplayObject. That wrapper exposes DisplayName and IconImage to Objective-C.
 * ScanActionButtonClicked receives one of these wrappers and runs ActionSelectedCommand with the
 * wrapped original object.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Mac.Utils;
using System.Collections.ObjectModel;
using Elravo.UI.Mac.Views.Custom;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Cells;

namespace Elravo.UI.Mac.Views.Parts
{
    public partial class ScanActionViewController : ElravoViewControllerBase
    {
        #region Constructor

        #region default constructor

        public ScanActionViewController(IntPtr handle)
            : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanActionViewController(NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Elravo.UI.Mac.Views.Parts.ScanActionViewController"/> class.
        /// </summary>
        public ScanActionViewController()
            : base("ScanActionView", NSBundle.MainBundle)
        {
            Initialize();
        }

        #endregion

        #region original constructor

        /// <summary>
        /// The cast throws InvalidCastException if the loaded root view is not a ScanActionView.
        /// </summary>
        public new ScanActionView View => (ScanActionView)base.View;
        public new ScanActionViewModel ViewModel
        {
            get
            { return (ScanActionViewModel)base.ViewModel; }
            set
            { base.ViewModel = value; }
        }

        #endregion

        private void Initialize()
        {
        }
        #endregion

        protected override Boolean IsDialogViewController { get { return false; } }

        protected override void InitializeViews()
        {
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);
            ScanActionCollectionView.BackgroundColors = new NSColor[] { ColorUtil.ConvertNSColorFromString(Colors.MainBackground) };
            ScanActionScrollView.ScrollEnable = false;
            ScanActionLabel.StringValue = Resources.SCN_SCAN_ACTION + StringUtil.ColonAndSpace;
        }

        protected override void SetBindings()
        {
		}

        /// <summary>
        /// Exported so Objective-C key-value access can read it. Each read converts
        /// ViewModel.ScanActionCollection again, so every read returns a new array of new wrappers
        /// in the collection's order.
        /// </summary>
        [Export("MacScanActionDisplayObjectArray")]
		private NSMutableArray MacScanActionDisplayObjectArray { get { return ViewModel.ScanActionCollection.ToNSMutableArray(); } }

        /// <summary>
        /// Exported as a one-argument Objective-C action selector. The command runs only when
        /// CanExecute is true, and it gets the wrapped ScanActionDisplayObject rather than the
        /// NSObject wrapper.
        /// </summary>
        [Export("ScanActionButtonClicked:")]
        public void ScanActionButtonClicked(MacScanActionDisplayObject obj)
        {
            if (ViewModel.ActionSelectedCommand.CanExecute()) ViewModel.ActionSelectedCommand.Execute(obj.OriginObj);
        }
    }

    /// <summary>
    /// Turns shared display objects into NSObject wrappers that AppKit can read by key.
    /// </summary>
    internal static class ScanActionDisplayObjectExtension
    {
		    public static MacScanActionDisplayObject ToNSObj(this ScanActionDisplayObject obj)
		    {
		        return new MacScanActionDisplayObject(obj);
		    }

		    /// <summary>
		    /// Keeps the source order, and an empty collection gives an empty array. For example,
		    /// three actions give three wrappers in the same positions.
		    /// </summary>
		    public static NSMutableArray<MacScanActionDisplayObject> ToNSMutableArray(this ObservableCollection<ScanActionDisplayObject> obj)
		    {
		        NSMutableArray<MacScanActionDisplayObject> list = new NSMutableArray<MacScanActionDisplayObject>();
		        foreach (ScanActionDisplayObject item in obj) list.Add(item.ToNSObj());
		        return list;
		    }
    }

    /// <summary>
    /// The Register name lets Objective-C code and nibs refer to this class as
    /// MacScanActionDisplayObject.
    /// </summary>
    [Register("MacScanActionDisplayObject")]
    public class MacScanActionDisplayObject : NSObject
    {
        [Export("DisplayName")]
        public NSString DisplayName { get; set; }

        /// <summary>
        /// Set only in the constructor, so IconImage is read-only from outside.
        /// </summary>
        private NSImage iconImage;
        [Export("IconImage")]
        public NSImage IconImage { get { return iconImage; } }

        public ScanActionDisplayObject OriginObj { get; private set; }

        public MacScanActionDisplayObject(ScanActionDisplayObject scanActionDisplayObject)
        {
            this.OriginObj = scanActionDisplayObject;
            // Converted to NSString so the exported DisplayName property can be read from
            // Objective-C.
            this.DisplayName = StringExtension.ToNSString(scanActionDisplayObject.DisplayName);
            // ImageNamed looks the image up by name and gives null when no image has that name, so
            // IconImage can be null.
            iconImage = NSImage.ImageNamed(scanActionDisplayObject.IconPath);
        }
    }
}
