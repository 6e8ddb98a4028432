/*
 * Base MvvmCross view controller that fixes the setup order for subclasses and reports two
 * lifecycle moments: the first appearance of the view, and the closing of the window it first
 * appeared in. ViewDidLoad runs InitializeViews before SetBindings, and ViewDidAppear registers a
 * one-shot observer for the window closing.
 */
using AppKit;
using Foundation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Mac.Views;
using Elravo.UI.Core.Entities;
using Elravo.UI.Mac.Utils;
using System;
using static Elravo.UI.Core.UIEnums;

namespace Elravo.UI.Mac.Views.Base
{
    public abstract class ElravoViewControllerBase : MvxViewController
    {
        /// <summary>
        /// Set once the close observer is registered, so later ViewDidAppear calls skip both the
        /// first-appearance hook and a second registration.
        /// </summary>
        private bool observerAdded;
        private NSObject notificationToken;
        protected abstract void InitializeViews();
        protected abstract void SetBindings();
        protected abstract bool IsDialogViewController
        {
            get;
        }

        public ElravoViewControllerBase(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public ElravoViewControllerBase(NSCoder coder) : base(coder)
        {
        }

        public ElravoViewControllerBase(string viewName) : base(viewName)
        {
        }

        public ElravoViewControllerBase() : base()
        {
        }

        public ElravoViewControllerBase(string viewName, NSBundle bundle) : base(viewName, bundle)
        {
        }

        protected virtual void OnWindowClose()
        {

        }

        protected virtual void OnViewAppearAtFirstTime()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Views are set up before bindings are created, so the bindings apply to controls that
            // are already configured.
            InitializeViews();

            SetBindings();
        }

        public override void ViewDidLayout()
        {
            base.ViewDidLayout();
        }

        public override void ViewDidAppear()
        {
            base.ViewDidAppear();
            if (observerAdded)
            {
                return;
            }
            OnViewAppearAtFirstTime();

            // Passing View.Window as the object limits the observer to that window's close; the
            // token check and reset make OnWindowClose run at most once and remove the observer
            // afterwards.
            notificationToken = NSNotificationCenter.DefaultCenter.AddObserver(NSWindow.WillCloseNotification, notification =>
            {
                if (notificationToken != null)
                {
                    OnWindowClose();
                    NSNotificationCenter.DefaultCenter.RemoveObserver(notificationToken);
                    notificationToken = null;
                }
            }, View.Window);

            if (notificationToken != null)
            {
                observerAdded = true;
            }
        }

        /// <summary>
        /// Creates a controller for the view model type, gives it the supplied view model, hands
        /// its view and the place holder to ViewUtil.ReplacePlaceHolderView and returns that view.
        /// The created controller must be an MvxViewController; otherwise the as cast yields null
        /// and setting ViewModel throws.
        /// </summary>
        protected NSView ReplacePlaceHolderView<VMType>(NSView placeHolderView, VMType actualViewModel) where VMType : MvxViewModel
        {
            var vc = ViewUtil.CreateViewController<VMType>() as MvxViewController;

            vc.ViewModel = actualViewModel;

            ViewUtil.ReplacePlaceHolderView(placeHolderView, vc.View);

            return vc.View;
        }
    }

}
