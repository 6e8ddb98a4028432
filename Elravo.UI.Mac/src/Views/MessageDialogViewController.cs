/*
 * Fills a message dialog from its view model. It picks an icon by message type, shows one or two
 * buttons that send the chosen button to ButtonSelectedCommand, and can show a support-site
 * button. Title, message and the site link are bound to the view model. The button handlers are
 * kept in fields so that ViewWillDisappear can detach them, and that method also runs the
 * after-closed command.
 */
using System;
using System.Collections.Generic;

using AppKit;
using Foundation;
using ObjCRuntime;

using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views {
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	public partial class MessageDialogViewController : ElravoViewControllerBase {
		/// <summary>
		/// Each field holds the handler attached to its button in InitializeViews; it stays null
		/// when that button was not wired.
		/// </summary>
		private EventHandler firstButtonEvent;
		private EventHandler startButtonEvent;
		private EventHandler secondButtonEvent;
		/// <summary>
		/// Maps each message type to an image asset name. A type not in this map makes the icon
		/// lookup in InitializeViews throw KeyNotFoundException.
		/// </summary>
		Dictionary<MessageDialogType, string> iconDic = new Dictionary<MessageDialogType, string>() {
			{ MessageDialogType.Information, "dialog_infomation" },
			{ MessageDialogType.Warning, "dialog_alart" },
			{ MessageDialogType.Question, "dialog_question" }
		};

		public MessageDialogViewController (NativeHandle handle) : base (handle) {
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public MessageDialogViewController (NSCoder coder) : base (coder) {
			Initialize ();
		}

		public MessageDialogViewController () : base ("MessageDialogView", NSBundle.MainBundle) {
			Initialize ();
		}

		private void Initialize () {
		}

		public new MessageDialogView View {
			get { return (MessageDialogView)base.View; }
		}

		public new MessageDialogViewModel ViewModel {
			get => (MessageDialogViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController => true;

		public override void ViewWillDisappear () {

			base.ViewWillDisappear ();

			if (firstButtonEvent != null) FirstButton.Activated -= firstButtonEvent;
			if (secondButtonEvent != null) SecondButton.Activated -= secondButtonEvent;

			// AfterClosedActionCommand runs only when the view model has a DialogClosedAction set.
			if (this.ViewModel.DialogClosedAction != null) {
				this.ViewModel.AfterClosedActionCommand.Execute ();
			}
		}

		protected override void InitializeViews () {

			// 表示アイコン
			DialogImage.Image = NSImage.ImageNamed (iconDic[ViewModel.MessageType]);

			// ボタン
			FirstButton.Hidden = true;
			// All four buttons start hidden, so only those set up below appear. With zero or more
			// than two buttons, none is shown, not even the support-site button.
			SecondButton.Hidden = true;
			StartButton.Hidden = true;
			SiteButton.Hidden = true;

			// Example: the buttons [Execution "Start", other "Cancel"] show StartButton as "Start"
			// and SecondButton as "Cancel", and FirstButton stays hidden.
			if(ViewModel.Buttons.Count == 1 || ViewModel.Buttons.Count == 2) {

				// 先頭のボタン：種別が Execution なら StartButton として表示
				if(ViewModel.Buttons[0].Type == MessageDialogButtonType.Execution) {
					StartButton.Hidden = false;
					StartButton.Title = ViewModel.Buttons[0].Title;
					// The lambda reads ViewModel.Buttons when the button is clicked, not when the
					// handler is created.
					startButtonEvent = (sender, e) => ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[0]);
					StartButton.Activated += startButtonEvent;
					ViewUtil.SetButtonTitleColor (StartButton, Colors.Main);
				} else {
					FirstButton.Hidden = false;
					FirstButton.Title = ViewModel.Buttons[0].Title;
					firstButtonEvent = (sender, e) => ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[0]);
					FirstButton.Activated += firstButtonEvent;
				}

				// ボタンが２つある場合は、左右に表示
				if (ViewModel.Buttons.Count == 2) {					
					SecondButton.Hidden = false;
					SecondButton.Title = ViewModel.Buttons[1].Title;
					secondButtonEvent = (sender, e) => ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[1]);
					SecondButton.Activated += secondButtonEvent;
				}

				// サポートサイトへのリンクボタンを表示
				if (ViewModel.ShouldShowSupportSiteButton) {
					SiteButton.Hidden = false;
					SiteButton.Title = Resources.APP_OPEN_SUPPORTSITE_FUNCTION;
				}		
			}
		}

		/// <summary>
		/// SiteButton is bound to LinkCommand even while hidden; it can only be clicked once
		/// InitializeViews has shown it.
		/// </summary>
		protected override void SetBindings () {
			
			var bind = this.CreateBindingSet<MessageDialogViewController, MessageDialogViewModel>();
			bind.Bind(MessageTitle).To(vm => vm.Title);
			bind.Bind(Message).To(vm => vm.Message);			
			bind.Bind(SiteButton).For("Activated").To(vm => vm.LinkCommand);

			bind.Apply();
		}
	}
}
