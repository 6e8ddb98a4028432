/*
 * Shows the view model's workflows as items whose push flag the user can toggle. InitializeViews
 * shows either the scroll view or the "no workflow" box, depending on whether WorkflowCollection
 * is empty. It then wraps each WorkflowDisplayObject in a MacWorkflowDisplayObject and stores the
 * wrappers in ItemArray. ItemArray and the wrapper properties are exported and raise key-value
 * change notifications, so Cocoa bindings can observe them. The ItemButtonClicked action hands an
 * item to ClickedAction, which flips the push flag on both the wrapper and the wrapped object and
 * redraws the item's icon.
 */
using System.Collections.ObjectModel;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using CoreGraphics;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

    [Register("PushWorkflowSettingDialogViewController")]
    [MvxContentPresentation]
    public class PushWorkflowSettingDialogViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Backing field for ItemArray; assign through the property so that observers get notified.
        /// </summary>
        NSMutableArray<MacWorkflowDisplayObject> itemArray;

        #region Constructors

        #pragma warning disable confidential // [For Apple]Keyword "override" report false
        public PushWorkflowSettingDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PushWorkflowSettingDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }
        #pragma warning restore
        #pragma warning restore confidential
        /// <summary>
        /// Loads the view from the nib named "PushWorkflowSettingDialogView" in the main bundle.
        /// </summary>
        public PushWorkflowSettingDialogViewController() : base("PushWorkflowSettingDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion

        new public PushWorkflowSettingDialogView View
        {
            get { return (PushWorkflowSettingDialogView)base.View; }
        }

        new public PushWorkflowSettingDialogViewModel ViewModel
        {
            get { return (PushWorkflowSettingDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return true; }
        }

        protected override void InitializeViews()
        {
            // Visibility is decided only here, so a collection that fills up or empties later does
            // not switch between the two views.
            if(ViewModel.WorkflowCollection.Count == 0)
            {
                WorkflowScrollView.Hidden = true;
                NoWorkflowView.Hidden = false;
            }
            else
            {
                WorkflowScrollView.Hidden = false;
                NoWorkflowView.Hidden = true;
            }

            MessageLabel.StringValue = Resources.WFL_PUSHWORKFLOW_SETTING_DIALOG_MESSAGE;
            NoWorkflowLabel.StringValue = Resources.INF_WFL_NO_WORKFLOW;
            NoWorkflowImageView.Image = NSImage.ImageNamed("information_no_workflow");
            // Both colors come from string resources that ColorUtil converts into NSColor.
            NoWorkflowView.BorderColor = ColorUtil.ConvertNSColorFromString(Colors.PushWorkflowSettingBorderLine);
            NoWorkflowView.FillColor = ColorUtil.ConvertNSColorFromString(Colors.PushWorkflowSettingBackground);
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            OkButton.Title = Resources.APP_OK_FUNCTION;
            // Goes through the property setter so that key-value observers see the new array. The
            // array is a separate snapshot: three workflows give three wrappers, and later changes
            // to WorkflowCollection are not reflected here.
            ItemArray = ConvertToNSMutableArray(ViewModel.WorkflowCollection);
        }

        /// <summary>
        /// Keeps the order of the source collection and returns an empty array for an empty
        /// collection. Each wrapper keeps a reference to its source object, so toggling a wrapper
        /// writes back to the view model's item.
        /// </summary>
        NSMutableArray<MacWorkflowDisplayObject> ConvertToNSMutableArray(ObservableCollection<WorkflowDisplayObject> displayObject)
        {
            var macWorkflowDisplayObjectList = new NSMutableArray<MacWorkflowDisplayObject>();
            foreach (WorkflowDisplayObject item in displayObject)
            {
                macWorkflowDisplayObjectList.Add(new MacWorkflowDisplayObject(item));
            }
            return macWorkflowDisplayObjectList;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<PushWorkflowSettingDialogViewController, PushWorkflowSettingDialogViewModel>();
            set.Bind(OkButton).To(vm => vm.OkCommand);
            set.Bind(CancelButton).To(vm => vm.CancelCommand);
            set.Apply();
        }

        /// <summary>
        /// Exported as "ItemArray" for key-value coding, with WillChangeValue and DidChangeValue
        /// placed around the assignment so that bound views reload.
        /// </summary>
        [Export("ItemArray")]
        public NSMutableArray<MacWorkflowDisplayObject> ItemArray
        {
            get { return itemArray; }
            set
            {
                WillChangeValue("ItemArray");
                this.itemArray = value;
                DidChangeValue("ItemArray");
            }
        }
        #pragma warning disable confidential
        /// <summary>
        /// Registered with the Objective-C runtime so that Cocoa bindings and actions can work with
        /// instances of this class.
        /// </summary>
        [Register("MacWorkflowDisplayObject")]
        public class MacWorkflowDisplayObject : NSObject
        {
            bool isPushWorkflow;
            NSImage iconImage;
            NSString name;
            /// <summary>
            /// The core object this wrapper mirrors; ClickedAction updates it as well as the
            /// wrapper.
            /// </summary>
            WorkflowDisplayObject displayObject;

            [Export("IsPushWorkflow")]
            public bool IsPushWorkflow
            {
                get { return isPushWorkflow; }
                set
                {
                    WillChangeValue("IsPushWorkflow");
                    this.isPushWorkflow = value;
                    DidChangeValue("IsPushWorkflow");
                }
            }

            [Export("IconImage")]
            public NSImage IconImage
            {
                get { return iconImage; }
                set
                {
                    WillChangeValue("IconImage");
                    this.iconImage = value;
                    DidChangeValue("IconImage");
                }
            }

            [Export("Name")]
            public NSString Name
            {
                get { return name; }
                set
                {
                    WillChangeValue("name");
                    this.name = value;
                    DidChangeValue("name");
                }
            }
            /// <summary>
            /// Copies the push flag and the display name and builds the icon once when the wrapper
            /// is created.
            /// </summary>
            public MacWorkflowDisplayObject(WorkflowDisplayObject displayObject)
            {
                this.displayObject = displayObject;
                IsPushWorkflow = displayObject.IsPushWorkflow;
                IconImage = CreateWorkFlowIconImage(displayObject);
                Name = new NSString(displayObject.DisplayName);
            }

            /// <summary>
            /// Composites four images named by ManagedIcon, and each must exist in the bundle
            /// because ImageNamed returns null for a missing name. The result has the background's
            /// size and pixels, with the frame and mark drawn over it at the origin and the body
            /// drawn centered.
            /// </summary>
            private NSImage CreateWorkFlowIconImage(WorkflowDisplayObject dispObject)
            {
                NSImage back = NSImage.ImageNamed(dispObject.ManagedIcon.Background);
                NSImage frame = NSImage.ImageNamed(dispObject.ManagedIcon.Frame);
                NSImage mark = NSImage.ImageNamed(dispObject.ManagedIcon.Mark);
                NSImage body = NSImage.ImageNamed(dispObject.ManagedIcon.Body);
                NSImage image = new NSImage(back.CGImage, back.Size);
                // LockFocus directs drawing into the image, and UnlockFocus must follow before the
                // image is returned.
                image.LockFocus();
                // Frame and mark are drawn unscaled from the bottom-left corner using SourceOver
                // at full opacity, so they cover the background only as far as their own size
                // reaches.
                frame.Draw(new CGPoint(0, 0), new CGRect(0, 0, frame.Size.Width, frame.Size.Height), NSCompositingOperation.SourceOver, 1);
                mark.Draw(new CGPoint(0, 0), new CGRect(0, 0, mark.Size.Width, mark.Size.Height), NSCompositingOperation.SourceOver, 1);
                // Centers the body: a 64×64 background with a 32×32 body gives the position (16,
                // 16).
                CGPoint position = new CGPoint((back.Size.Width - body.Size.Width) / 2, (back.Size.Height - body.Size.Height) / 2);
                body.Draw(position, new CGRect(0, 0, body.Size.Width, body.Size.Height), NSCompositingOperation.SourceOver, 1);
                image.UnlockFocus();
                return image;
            }
            /// <summary>
            /// Inverts the wrapped object's IsPushWorkflow and mirrors the result in the observable
            /// property, so false becomes true in both places. It then rebuilds the icon from the
            /// wrapped object's ManagedIcon.
            /// </summary>
            public void ClickedAction()
            {
                IsPushWorkflow = displayObject.IsPushWorkflow = !displayObject.IsPushWorkflow;
                IconImage = CreateWorkFlowIconImage(displayObject);
            }
        }
        #pragma warning restore confidential
        /// <summary>
        /// Exported under the selector "ItemButtonClicked:"; the argument received must be the item
        /// wrapper itself.
        /// </summary>
        [Export("ItemButtonClicked:")]
        void ItemButtonClicked(MacWorkflowDisplayObject displayObject)
        {
            displayObject.ClickedAction();
        }

        #region Outlets
        /// <summary>
        /// Outlets are filled by the nib loader by matching these names.
        /// </summary>
        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSTextField MessageLabel { get; set; }

        [Outlet]
        NSImageView NoWorkflowImageView { get; set; }

        [Outlet]
        NSTextField NoWorkflowLabel { get; set; }

        [Outlet]
        NSBox NoWorkflowView { get; set; }

        [Outlet]
        NSButton OkButton { get; set; }

        [Outlet]
        NSCollectionView WorkflowCollectionView { get; set; }

        [Outlet]
        NSScrollView WorkflowScrollView { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and nulls it, so a second call finds nothing left to
        /// dispose.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }
            if (MessageLabel != null)
            {
                MessageLabel.Dispose();
                MessageLabel = null;
            }
            if (NoWorkflowImageView != null)
            {
                NoWorkflowImageView.Dispose();
                NoWorkflowImageView = null;
            }
            if (NoWorkflowLabel != null)
            {
                NoWorkflowLabel.Dispose();
                NoWorkflowLabel = null;
            }
            if (NoWorkflowView != null)
            {
                NoWorkflowView.Dispose();
                NoWorkflowView = null;
            }
            if (OkButton != null)
            {
                OkButton.Dispose();
                OkButton = null;
            }
            if (WorkflowCollectionView != null)
            {
                WorkflowCollectionView.Dispose();
                WorkflowCollectionView = null;
            }
            if (WorkflowScrollView != null)
            {
                WorkflowScrollView.Dispose();
                WorkflowScrollView = null;
            }
        }
        #endregion
    }
}
