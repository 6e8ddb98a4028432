using System.ComponentModel;
using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Mac.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingWizardDialogViewController")]
	public class PushFunctionSettingWizardDialogViewController : ElravoViewControllerBase
	{
        private NSView currentView;
        public PushFunctionSettingWizardService service;

        #region Constructors

        public PushFunctionSettingWizardDialogViewController (NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingWizardDialogViewController (NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PushFunctionSettingWizardDialogViewController"/> class.
		/// </summary>
		public PushFunctionSettingWizardDialogViewController() : base("PushFunctionSettingWizardDialogView", NSBundle.MainBundle)
		{
			Initialize();
		}

        #endregion

        #region View lifecycle

        /// <summary>
        /// Initialize
        /// </summary>
        void Initialize()
		{
		}

		PushFunctionWizardPageBase nextPage;

		public PushFunctionWizardPageBase NextPage
		{
			get
			{
				return nextPage;
			}

			set
			{
				nextPage = value;
			}
		}

		protected override void InitializeViews()
		{
			currentView = CurrentView;

			// PropertyChanged ハンドラの追加
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;

			service.NextPage(NextPage);
		}

		protected override void SetBindings()
		{
		}

		/// <summary>
		/// Get View (with override type)
		/// </summary>
		public new PushFunctionSettingWizardDialogView View
		{
			get
			{ 
				return (PushFunctionSettingWizardDialogView)base.View;
			}
		}

		/// <summary>
		/// Get ViewModel (with override type)
		/// </summary>
		public new PushFunctionSettingWizardViewModel ViewModel
		{
			get
			{ 
				return (PushFunctionSettingWizardViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		/// <summary>
		/// ダイアログかどうか
		/// ダイアログの場合は true を返す
		/// </summary>
		protected override bool IsDialogViewController
		{
			get
			{
				return true;
			}
		}

        #endregion

		[Outlet]
		NSView CurrentView { get; set; }

		/// <summary>
		/// ViewModel の PropertyChanged の変更
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "CurrentViewModel")
			{
				// CurrentViewModelの変更にあわせて Window の Content View の変更
				UpdateCurrentView();
			}
		}

		/// <summary>
		/// View の Update 処理
		/// </summary>
		void UpdateCurrentView()
		{
			// WPS インストールと PCNameの表示
			if (ViewModel.CurrentViewModel is PushFunctionInstallViewModel wfInstallVm)
			{
				UpdateCurrentView(wfInstallVm);
				return;
			}

			// ボタン登録表示
			if (ViewModel.CurrentViewModel is ButtonRegistrationGuidanceDialogViewModel btnRegVm)
			{
				UpdateCurrentView(btnRegVm);
				return;
			}

			// OEMカスタマイズ版FolderName入力
			if (ViewModel.CurrentViewModel is PushFunctionFolderNameSettingViewModel folderNameVm)
			{
				UpdateCurrentView(folderNameVm);
				return;
			}

			// E-WB版ボタン登録表示
			if (ViewModel.CurrentViewModel is ButtonRegistrationEWSGuidanceDialogViewModel btnRegEwsVm)
			{
				UpdateCurrentView(btnRegEwsVm);
				return;
			}

			//PC名設定表示
			if (ViewModel.CurrentViewModel is PushFunctionPcNameSettingViewModel pcNameVm)
			{
				UpdateCurrentView(pcNameVm);
				return;
			}
			if (ViewModel.CurrentViewModel is PushFunctionSettingCompleteViewModel CompleteVm)
			{
				UpdateCurrentView(CompleteVm);
				return;
			}
			
			// リモートセットアップ有効設定表示
			if (ViewModel.CurrentViewModel is RemoteSetupInstallViewModel remoteSetupInstallVm)
			{
				UpdateCurrentView(remoteSetupInstallVm);
				return;
			}
		}

		/// <summary>
		/// CurrentView の Update 処理
		/// </summary>
		/// <typeparam name="VMType">The 1st type parameter.</typeparam>
		/// <param name="vm">Vm.</param>
		void UpdateCurrentView<VMType>(VMType vm) where VMType : MvvmCross.ViewModels.MvxViewModel
		{
			if (vm != null)
			{
				var viewController = ReplacePlaceHolderView(currentView, vm);
				currentView = viewController;
			}
		}
        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // PropertyChanged ハンドラの解除
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

		void ReleaseDesignerOutlets()
		{
			if (CurrentView != null)
			{
				CurrentView.Dispose();
				CurrentView = null;
			}
		}
    }
}
