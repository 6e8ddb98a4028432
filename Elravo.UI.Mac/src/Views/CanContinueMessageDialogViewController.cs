/*
 * Shows a message dialog whose icon, title, message and one or two action buttons come from a
 * CanContinueMessageDialogViewModel. InitializeViews first hides every button, then reveals and
 * wires them from the view model's Buttons list, keeping each click handler in a field.
 * ViewWillDisappear later removes those same handlers. SetBindings binds the title and message
 * text and connects the support-site button to the link command. Each action-button click sends
 * its entry from Buttons to ButtonSelectedCommand.
 */
using System;
using System.Collections.Generic;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// メッセージダイアログビューのビューコントローラクラスです。
    /// </summary>
    /// <remarks>
    /// メッセージダイアログビューのビューコントローラクラスです。
    /// </remarks>
    [Register(nameof(CanContinueMessageDialogViewController))]
    public class CanContinueMessageDialogViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public CanContinueMessageDialogViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        #region Constructors
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="coder">コーダー</param>
        [Export("initWithCoder:")]
        public CanContinueMessageDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public CanContinueMessageDialogViewController() : base("CanContinueMessageDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// ビューの初期化をします。
        /// </summary>
        private void Initialize()
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// ビューを取得します。
        /// </summary>
        public new CanContinueMessageDialogView View => (CanContinueMessageDialogView)base.View;

        /// <summary>
        /// ViewModelを取得または設定します。
        /// </summary>
        public new CanContinueMessageDialogViewModel ViewModel
        {
            get
            {
                return (CanContinueMessageDialogViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// These fields keep the exact delegate instances attached in InitializeViews so that
        /// ViewWillDisappear can detach them. Each one stays null when its button was not wired.
        /// </summary>
        private EventHandler firstButtonEvent;
        private EventHandler startButtonEvent;
        private EventHandler secondButtonEvent;
        /// <summary>
        /// Maps each message type to the image asset name shown in DialogImage. A MessageType that
        /// is not one of these three keys makes the indexer in InitializeViews throw
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<MessageDialogType,string> iconDic = new Dictionary<MessageDialogType, string>
        {
            { MessageDialogType.Information, "dialog_infomation" },
            { MessageDialogType.Warning, "dialog_alart" },
            { MessageDialogType.Question, "dialog_question" }
        };

        #endregion
        #region Overrides

        /// <summary>
        /// イベントを解除します。
        /// </summary>
        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            // Only handlers that were actually attached are removed. For example, with a single
            // Execution entry, startButtonEvent is set and the other two fields stay null.
            if(firstButtonEvent is not null)
                FirstButton.Activated -= firstButtonEvent;

            if(startButtonEvent is not null)
                StartButton.Activated -= startButtonEvent;

            if(secondButtonEvent is not null)
                SecondButton.Activated -= secondButtonEvent;
        }

        /// <summary>
        /// UI コントローラを初期化処理を行います。
        /// </summary>
        protected override void InitializeViews()
        {
            DialogImage.Image = NSImage.ImageNamed(iconDic[ViewModel.MessageType]);

            // Because all four buttons are hidden first, any Buttons count other than one or two
            // leaves the dialog with no visible buttons. This includes the support-site button,
            // which is revealed only inside the count check.
            FirstButton.Hidden = true;
            SecondButton.Hidden = true;
            StartButton.Hidden = true;
            SiteButton.Hidden = true;

            // Buttons[0] always gets a button here, and Buttons[1], when present, always goes to
            // SecondButton. For example, with two entries where the first is Execution,
            // StartButton and SecondButton are shown and FirstButton stays hidden.
            if(ViewModel.Buttons.Count == 1 ||
               ViewModel.Buttons.Count == 2)
            {
                // The first entry goes to StartButton when its type is Execution and to FirstButton
                // otherwise. The two are never shown together.
                if(ViewModel.Buttons[0].Type == MessageDialogButtonType.Execution)
                {
                    StartButton.Hidden = false;
                    StartButton.Title = ViewModel.Buttons[0].Title;
                    // The lambda reads ViewModel and Buttons[0] at click time, not now. It
                    // therefore sends whatever entry sits at index 0 when the button is pressed.
                    startButtonEvent = (sender, e) => ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[0]);
                    StartButton.Activated += startButtonEvent;

                    // Only StartButton gets the Colors.Main title color; FirstButton and
                    // SecondButton are not recolored here.
                    ViewUtil.SetButtonTitleColor(StartButton, Colors.Main);
                }
                else
                {
                    FirstButton.Hidden = false;
                    FirstButton.Title = ViewModel.Buttons[0].Title;
                    firstButtonEvent = (sender, e) => ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[0]);
                    FirstButton.Activated += firstButtonEvent;
                }

                if(ViewModel.Buttons.Count == 2)
                {
                    SecondButton.Hidden = false;
                    SecondButton.Title = ViewModel.Buttons[1].Title;
                    secondButtonEvent = (sender, e) => ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[1]);
                    SecondButton.Activated += secondButtonEvent;
                }

                // The support-site button appears only together with one or two regular buttons.
                // Its click is bound to LinkCommand in SetBindings.
                if(ViewModel.ShouldShowSupportSiteButton)
                {
                    SiteButton.Hidden = false;
                    SiteButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_OPEN_SUPPORTSITE_FUNCTION;
                }
            }
        }

        /// <summary>
        /// UIコントローラーとViewModelのデータをバインドを行います。
        /// </summary>
        protected override void SetBindings()
        {
            // Title and message text follow the view model through bindings. The regular buttons
            // are instead wired by hand in InitializeViews, and ViewWillDisappear removes those
            // handlers.
            var set = this.CreateBindingSet<CanContinueMessageDialogViewController, CanContinueMessageDialogViewModel>();

            set.Bind(MessageTitle).To(vm => vm.Title);
            set.Bind(Message).To(vm => vm.Message);
            // Binds the button's Activated event to LinkCommand by name, so a click runs the
            // command. This binding is not among the handlers that ViewWillDisappear detaches.
            set.Bind(SiteButton).For("Activated").To(vm => vm.LinkCommand);

            set.Apply();
        }

        /// <summary>
        /// ダイアログのビューコントローラーかどうかを取得します。
        /// </summary>
        protected override bool IsDialogViewController => true;

        #endregion

        #region Outlets

        [Outlet]
        private NSImageView DialogImage { get; set; }

        [Outlet]
        private NSButton FirstButton { get; set; }

        [Outlet]
        private NSTextField Message { get; set; }

        [Outlet]
        private NSTextField MessageTitle { get; set; }

        [Outlet]
        private NSButton SecondButton { get; set; }

        [Outlet]
        private NSButton SiteButton { get; set; }

        [Outlet]
        private StartButton StartButton { get; set; }

        /// <summary>
        /// Disposes each outlet that is still set and clears its property, so a second call finds
        /// them null and does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (DialogImage != null)
            {
                DialogImage.Dispose();
                DialogImage = null;
            }

            if (FirstButton != null)
            {
                FirstButton.Dispose();
                FirstButton = null;
            }

            if (Message != null)
            {
                Message.Dispose();
                Message = null;
            }

            if (MessageTitle != null)
            {
                MessageTitle.Dispose();
                MessageTitle = null;
            }

            if (SecondButton != null)
            {
                SecondButton.Dispose();
                SecondButton = null;
            }

            if (StartButton != null)
            {
                StartButton.Dispose();
                StartButton = null;
            }

            if (SiteButton != null)
            {
                SiteButton.Dispose();
                SiteButton = null;
            }
        }

        #endregion
    }
}
