/*
 * Drives a dialog for saving to a cloud service. The file name, file type and open-after-save
 * option are bound to SaveCloudActionSettingViewModel, and a table lists the view model's cloud
 * services with sign-in and sign-out on each row. InitializeViews fills the labels and then builds
 * the pop-up button and the table, whose delegate and data source both read the same
 * CloudServiceDisplayObjectCollection. Row selection and ViewModel.SelectedService are kept in
 * step both ways: the delegate writes the selection into the view model, and property-change
 * handlers registered on first appearance select the matching row.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.StartMenu;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Labels = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	public partial class SaveCloudSettingViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// This is the reuse identifier under which the CloudServiceTableCellView nib is
		/// registered, and GetViewForItem must ask MakeView for the same string.
		/// </summary>
		public const string TableViewCellIdentifier = "TableViewCell";

		#region Constructors

		// Called when created from unmanaged code
		public SaveCloudSettingViewController (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public SaveCloudSettingViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public SaveCloudSettingViewController () : base ("SaveCloudSettingView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		// Shared initialization code
		private void Initialize()
		{
		}

		#endregion


		//strongly typed view accessor
		public new SaveCloudSettingView View {
			get {
				return (SaveCloudSettingView)base.View;
			}
		}

		public new SaveCloudActionSettingViewModel ViewModel {
			get {
				return (SaveCloudActionSettingViewModel)base.ViewModel;
			}
			set {
				base.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController {
			get {
				return true;
			}
		}

		protected override void InitializeViews() {
			// Each label gets its localized text plus StringUtil.ColonAndSpace, except
			// CloudServiceNameLabel, which appends a bare colon.
			FileNameLabel.StringValue = $"{Labels.SCN_FILE_NAME}{StringUtil.ColonAndSpace}";
			FileTypeLabel.StringValue = $"{Labels.SCN_FILE_TYPE}{StringUtil.ColonAndSpace}";
			FileNameExampleLabel.StringValue = $"{Labels.SCN_FILE_NAME_EXAMPLE}{StringUtil.ColonAndSpace}";
			FileTypeSettingButton.Title = Labels.APP_SETTING_OPEN_DIALOG_FUNCTION;
			CloudServiceNameLabel.StringValue = $"{Labels.APP_CLOUDSERVICE_NAME}:";
			ShouldCloudServiceOpenCheckBox.Title = Labels.APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION;
			FileNameErrorLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);
			FileNameExampleValueLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Sub);
			FileTypeSettingDescriptionLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);

            // The pop-up and the table both read from ViewModel, so the view model must be
            // assigned before InitializeViews runs.
            InitializePopUpButton();
			InitializeTableView();
		}

        protected override void SetBindings()
        {
		    var set = this.CreateBindingSet<SaveCloudSettingViewController, SaveCloudActionSettingViewModel> ();

            // The converter is given the text field itself and uses
            // ScanActionService.ScanFileNameLimitCount as its limit.
            set.Bind (InputFileNameTextField)
               .For (v => v.StringValue)
               .To (vm => vm.FileSaveSettingViewModel.BaseFileName)
               .WithConversion (new StringToLimitedCharsConverter (InputFileNameTextField, ScanActionService.ScanFileNameLimitCount), null);

			set.Bind(FileNameGudanceLabel)
			   .For (v => v.StringValue)
			   .To (vm => vm.FileSaveSettingViewModel.FileNameGuidance);

			set.Bind(FileNameErrorLabel)
			   .For (v => v.StringValue)
			   .To (vm => vm.FileSaveSettingViewModel.FileNameErrorMessage);

			set.Bind(FileNameExampleValueLabel)
			   .For (v => v.StringValue)
			   .To (vm => vm.FileSaveSettingViewModel.BaseFileNameExample);

            set.Bind(FileTypeSettingDescriptionLabel)
               .For (v => v.StringValue)
               .To (vm => vm.FileSaveSettingViewModel.SetOptions);                     

            // With no For clause, the button is bound through its default click target, so a click
            // runs OpenOptionDillogCommand.
            set.Bind(FileTypeSettingButton)
               .To (vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);

            // InvertBoolConverter turns the availability flag into Hidden, so the button shows
            // only while FileTypeOptionAvaiablility is true.
            set.Bind (FileTypeSettingButton)
               .For (v => v.Hidden)
               .To (vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility)
               .WithConversion(new InvertBoolConverter (), null);

            set.Bind (ShouldCloudServiceOpenCheckBox)
               .For (v => v.State)
               .To (vm => vm.ShouldOpenCloudService);

			// The error label and the three example and guidance labels are bound to
			// HasFileNameError with opposite sense. On an error only the error message shows;
			// otherwise only the example and guidance labels do.
			set.Bind (FileNameErrorLabel)
			   .For (v => v.Hidden)
			   .To (vm => vm.FileSaveSettingViewModel.HasFileNameError)
			   .WithConversion (new InvertBoolConverter (), null);

			set.Bind (FileNameExampleLabel)
			   .For (v => v.Hidden)
			   .To (vm => vm.FileSaveSettingViewModel.HasFileNameError);

			set.Bind (FileNameExampleValueLabel)
			   .For (v => v.Hidden)
			   .To (vm => vm.FileSaveSettingViewModel.HasFileNameError);

			set.Bind (FileNameGudanceLabel)
			   .For (v => v.Hidden)
			   .To (vm => vm.FileSaveSettingViewModel.HasFileNameError);

            set.Apply();
        }

        private void InitializeTableView()
        {
			// The nib is registered before the data source is set and ReloadData runs, so MakeView
			// can find TableViewCellIdentifier when rows are first requested.
			CloudServiceTableView.RegisterNib(new NSNib("CloudServiceTableCellView", NSBundle.MainBundle), TableViewCellIdentifier);
			CloudServiceTableView.DataSource = new CloudServiceTableDataSource(ViewModel.CloudServiceDisplayObjectCollection);
			CloudServiceTableView.ReloadData();

            // Any property change on a service object reloads the whole table, which rebuilds each
            // visible cell through GetViewForItem. Only objects in the collection at this moment
            // get this handler.
            foreach (var model in ViewModel.CloudServiceDisplayObjectCollection)
            {
                model.PropertyChanged += (sender, e) =>
                {
                    CloudServiceTableView.ReloadData();
                };
            }

            // Restores a selection the view model already holds. Contains guards against a
            // SelectedService that is null or not in the list, for which IndexOf would return -1.
            if (ViewModel.CloudServiceDisplayObjectCollection.Contains(ViewModel.SelectedService))
            {
                int index = ViewModel.CloudServiceDisplayObjectCollection.IndexOf(ViewModel.SelectedService);
                CloudServiceTableView.SelectRow(index, false);
                ViewModel.UpdateCanOk();
            }

			// The delegate is assigned only after the initial SelectRow, so that selection does
			// not run selectionDidChange.
			SetTableDelegate();
        }

        private void SetTableDelegate()
        {
			CloudServiceTableView.Delegate = new CloudServiceTableDelegate(
				ViewModel.CloudServiceDisplayObjectCollection,
				loginAction:displayObject =>
				{
					ViewModel.LoginCommand.Execute(displayObject);
				},
				logoutAction:displayObject =>
				{
					ViewModel.LogoutCommand.Execute(displayObject);
				},
				selectionDidChange:() =>
				{
				    // SelectedRow is -1 when nothing is selected, which maps to a null
				    // SelectedService; row 2, for example, maps to the third item in the
				    // collection.
				    var row = CloudServiceTableView.SelectedRow;
				    ViewModel.SelectedService = row >= 0
				        ? ViewModel.CloudServiceDisplayObjectCollection[(int)row]
				        : null;
				});
        }

        /// <summary>
        /// Connects the table to the service collection. It gives every row a fixed height, builds
        /// a configured CloudServiceTableCellView for each row in CloudServiceColumn, and passes
        /// selection changes and sign-in and sign-out presses to the callbacks from
        /// SetTableDelegate.
        /// </summary>
        internal class CloudServiceTableDelegate : NSTableViewDelegate
		{
			private ObservableCollection<CloudServiceDisplayObject> serviceCollection;
			private Action<CloudServiceDisplayObject> loginAction;
			private Action<CloudServiceDisplayObject> logoutAction;
            private Action selectionDidChange;

			public CloudServiceTableDelegate(ObservableCollection<CloudServiceDisplayObject> serviceCollection,
			    Action<CloudServiceDisplayObject> loginAction, Action<CloudServiceDisplayObject> logoutAction,
                Action selectionDidChange)
			{
				this.serviceCollection = serviceCollection;
				this.loginAction = loginAction;
				this.logoutAction = logoutAction;
                this.selectionDidChange = selectionDidChange;
			}

			[Export ("tableView:heightOfRow:")]
			public override nfloat GetRowHeight(NSTableView tableView, nint row)
			{
				// Every row is 48 points high regardless of its content.
				return 48;
			}

			[Export("tableViewSelectionDidChange:")]
			public override void SelectionDidChange(NSNotification notification)
			{
                selectionDidChange();
			}

            [Export("tableView:viewForTableColumn:row:")]
            public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
            {
				// The row indexes the shared collection directly, so it must stay in step with the
				// count that GetRowCount reports.
				var displayObject = serviceCollection[(int)row];

                // Columns with any other identifier get an empty NSTableCellView.
                if (tableColumn.Identifier == "CloudServiceColumn")
                {
                    var cell = tableView.MakeView(TableViewCellIdentifier, this) as CloudServiceTableCellView;
                    // The closure captures this cell and this display object, so each later call
                    // re-reads IsLoggedIn and AccountName from the object.
                    Action updateStateOnLoginOrLogout = () => // log in/out時に必要な表示/非表示切り替え
                    {
                        cell.IsNotSignInMessageLabelHidden = displayObject.IsLoggedIn;
                        cell.IsLoginButtonHidden = displayObject.IsLoggedIn;
                        cell.IsLogoutButtonHidden = !displayObject.IsLoggedIn;
						// Here a null AccountName becomes empty, whereas the initial setting below
						// blanks the name whenever the object is not logged in.
						cell.AccountName = displayObject.AccountName ?? string.Empty;
                    };
                    // 初期化時に必要な情報を設定
                    cell.CloudServiceImagePath = displayObject.ServiceIcon;
                    cell.CloudServiceName = displayObject.ServiceName;
                    cell.AccountName = displayObject.IsLoggedIn ? displayObject.AccountName : string.Empty;
                    cell.NotSignInMessage = Labels.APP_ACCOUNTISNOT_REGISTERED;
                    cell.LoginButtonName = Labels.APP_SIGN_IN;
                    cell.LogoutButtonImage = NSImage.ImageNamed("cloud_signout");
                    cell.LogoutButtonTooltip = Labels.APP_SIGN_OUT;
                    // Runs once at creation so that a reused cell shows the right buttons and
                    // message for this object before any press.
                    updateStateOnLoginOrLogout();
                    cell.LoginAction = () =>
                    {
                        // After the view model's command runs, the cell is refreshed from the
                        // object and its row is selected. That selection goes through
                        // selectionDidChange and makes this service the SelectedService.
                        loginAction(displayObject);
                        updateStateOnLoginOrLogout();
                        tableView.SelectRow(row, false);
                    };
                    cell.LogoutAction = () =>
                    {
                        logoutAction(displayObject);
                        updateStateOnLoginOrLogout();
                        tableView.SelectRow(row, false);
                    };
					cell.SetTextColor();
                    return cell;
                }
                return new NSTableCellView();
            }
		}

        internal class CloudServiceTableDataSource : NSTableViewDataSource
        {
			private ObservableCollection<CloudServiceDisplayObject> serviceCollection;

            public CloudServiceTableDataSource(ObservableCollection<CloudServiceDisplayObject> serviceCollection)
			{
				this.serviceCollection = serviceCollection;
			}

			[Export ("numberOfRowsInTableView:")]
			public override nint GetRowCount(NSTableView tableView)
			{
				return serviceCollection.ToList().Count;
			}
        }

        private void InitializePopUpButton()
        {
			// The items are rebuilt from FileTypeCollection in order, so pop-up indexes match
			// collection indexes and SelectedFileTypeIndex can be used in both directions.
			FileTypePopUpButton.RemoveAllItems();
			foreach (var fileTypeDisplayObject in ViewModel.FileSaveSettingViewModel.FileTypeCollection)
			{
                FileTypePopUpButton.AddItem(fileTypeDisplayObject.DisplayName);
			}
            FileTypePopUpButton.SelectItem(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);
        }

        partial void FileTypePopUpButtonAction(NSPopUpButton sender)
        {
			// IndexOfSelectedItem is -1 when no item is selected, and that value is passed on
			// unchanged.
			ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = (int)FileTypePopUpButton.IndexOfSelectedItem;
        }

        protected override void OnViewAppearAtFirstTime()
        {
			base.OnViewAppearAtFirstTime();

			// The handlers are subscribed on first appearance and unsubscribed in OnWindowClose,
			// so the view models stop driving this controller once its window closes.
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;
        }

        protected override void OnWindowClose()
		{
            base.OnWindowClose();
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
		}

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An empty PropertyName, the INotifyPropertyChanged signal that all properties
            // changed, is handled the same way as a SelectedService change.
            if (e.PropertyName == nameof(ViewModel.SelectedService) 
			    || e.PropertyName == string.Empty)
            {
                // IndexOf gives -1 for a null or unlisted service. In that case, unless the
                // IsOSXYosemite branch applies, the table selection is cleared.
                int index = ViewModel.CloudServiceDisplayObjectCollection.IndexOf(ViewModel.SelectedService);
				if (index >= 0)
				{
                    CloudServiceTableView.SelectRow(index, false);
				}
                else if (OSXService.IsOSXYosemite)
				{ // NxパターンではServiceがnullにならないので、sd等で連続サインインした時の対応
					// In this branch the view model is set back to the row still selected in the
					// table; when no row is selected, nothing changes.
					var selectedRow = (int) CloudServiceTableView.SelectedRow;
                    if (selectedRow >= 0)
                        ViewModel.SelectedService = ViewModel.CloudServiceDisplayObjectCollection[selectedRow];
				}
				else
				{
                    CloudServiceTableView.DeselectAll(null);
				}
            }
        }

        private void FileSaveSettingViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
			// Only SelectedFileTypeIndex changes are mirrored here; other properties of this view
			// model reach the view through the bindings.
			if (e.PropertyName == nameof(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex))
			{
				FileTypePopUpButton.SelectItem(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);
			}
        }
   }
}
