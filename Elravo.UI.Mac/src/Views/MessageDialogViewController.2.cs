/*
 * Builds a message dialog from a MessageDialogViewModel. It picks an icon by message type and lays
 * out up to two buttons from ViewModel.Buttons. Each visible button gets a handler that runs
 * ButtonSelectedCommand with its button model. ViewWillDisappear detaches the first and second
 * button handlers again.
 */
using System;
using System.Collections.Generic;

using Foundation;
using AppKit;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.Controls;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	public partial class MessageDialogViewController : ElravoViewControllerBase
	{
        /// <summary>
        /// These hold the handlers attached in InitializeViews so that ViewWillDisappear can remove
        /// the same delegate instances later. A field stays null when its button was not used.
        /// </summary>
        EventHandler firstButtonEvent;
        EventHandler startButtonEvent;
        EventHandler secondButtonEvent;

        //Dictionary<MessageDialogType, ImageName>
        Dictionary<MessageDialogType, string> iconDic = new Dictionary<MessageDialogType, string>
        {
            {MessageDialogType.Information, "dialog_infomation"},
            {MessageDialogType.warning, "dialog_alart"},
            {MessageDialogType.Question, "dialog_question"}
        };

		#region Constructors

		// Called when created from unmanaged code
		public MessageDialogViewController(IntPtr handle) : base(handle)
		{
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public MessageDialogViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		// Shared initialization and disposal code
		void Initialize()
		{
		}

		#endregion

		public new MessageDialogView View
		{
			get
			{
				return (MessageDialogView)base.View;
			}
		}

		/// <summary>
		/// The getter casts the base ViewModel, so a view model of any other type throws
		/// InvalidCastException.
		/// </summary>
		public new MessageDialogViewModel ViewModel
		{
			get
			{
                return (MessageDialogViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController { get { return true; } }

        //ビューが消える前に呼ばれる
        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            // ビューが消える前にイベントハンドラを解除する
            if (this.firstButtonEvent != null)
            {
                // Each handler is removed only if InitializeViews assigned it, which means its
                // button was shown.
                this.FirstButton.Activated -= this.firstButtonEvent;
            }
            if (this.secondButtonEvent != null)
            {
                this.SecondButton.Activated -= this.secondButtonEvent;
            }
        }


		/// <summary>
		/// The icon lookup throws KeyNotFoundException for any MessageType that has no entry in
		/// iconDic.
		/// </summary>
		protected override void InitializeViews()
		{
			//アイコン
            DialogImage.Image = NSImage.ImageNamed(iconDic[ViewModel.MessageType]);

            //ボタンレイアウト
            FirstButton.Hidden = true;
            // Every button starts out hidden. With zero buttons or more than two, none is shown
            // and no handler is attached.
            SecondButton.Hidden = true;
            StartButton.Hidden = true;
            // The first button model goes to StartButton when its type is Start and to FirstButton
            // otherwise. A second model always goes to SecondButton. For example, [Start, Cancel]
            // shows StartButton and SecondButton and leaves FirstButton hidden.
            if (ViewModel.Buttons.Count == 1 || ViewModel.Buttons.Count == 2) {
                
                // StartボタンタイプならばStart
                if (ViewModel.Buttons[0].Type == MessageDialogButtonType.Start)
                {
                    StartButton.Hidden = false;
                    StartButton.Title = ViewModel.Buttons[0].Title;
                    // The lambda captures ViewModel and reads Buttons[0] when it is clicked, not
                    // when it is created.
                    startButtonEvent = (sender, e) => {
                        ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[0]);
                    };
	                StartButton.Activated += this.startButtonEvent;
                    
	                ViewUtil.SetButtonTitleColor(StartButton, Colors.Main);

			    }
                else
                {
                    FirstButton.Hidden = false;
                    FirstButton.Title = ViewModel.Buttons[0].Title;
                    firstButtonEvent = (sender, e) => {
                        ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[0]);
                    };
	                FirstButton.Activated += this.firstButtonEvent;

			    }
                
                // Only a second entry fills SecondButton, so it never appears without a first
                // button.
                if (ViewModel.Buttons.Count == 2)
                {
                    SecondButton.Hidden = false;
                    SecondButton.Title = ViewModel.Buttons[1].Title;
                    secondButtonEvent = (sender, e) => {
                        ViewModel.ButtonSelectedCommand.Execute(ViewModel.Buttons[1]);
                    };
                    SecondButton.Activated += this.secondButtonEvent;
                }

            }
		}


		/// <summary>
		/// Title and Message are bound one to one to the two text fields. The buttons are wired in
		/// InitializeViews instead of through bindings.
		/// </summary>
		protected override void SetBindings()
		{
            // Create the binding set.
            var bindingSet = this.CreateBindingSet<MessageDialogViewController, MessageDialogViewModel>();

            bindingSet.Bind(this.MessageTitle).To(vm => vm.Title);
			bindingSet.Bind(this.Message).To(vm => vm.Message);
            // Generate the binding.
            bindingSet.Apply();

		}
        
	}
}
