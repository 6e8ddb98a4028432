/*
 * Shows a three-column table of cloud services, one row per item of the view model's
 * CloudServiceDisplayObjectCollection: the service name and icon, the account name or a
 * not-registered text, and a sign-in or sign-out control. InitializeViews registers a nib for each
 * cell identifier, then installs a data source that reports the row count and a delegate that
 * builds each cell from that row's item, and then loads the table. The delegate gives each
 * sign-in/out cell actions that pass an item to the view model's LoginCommand or LogoutCommand. A
 * property change on any item present at setup reloads the whole table.
 */
using System;
using System.Linq;
using Foundation;
using AppKit;
using CoreGraphics;
using MvvmCross.Commands;
using Elravo.UI.Mac.Utils;
using MvvmCross.Binding.BindingContext;
using System.Collections.ObjectModel;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messages;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    [Register("AccountInformationViewController")]
    public partial class AccountInformationViewController : ElravoViewControllerBase
    {
        #region Lifecycle

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handle">The handle</param>
        public AccountInformationViewController (ObjCRuntime.NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        /// <summary>
        /// Constructor for YAMM
        /// </summary>
        /// <param name="coder">The coder.</param>
        [Export ("initWithCoder:")]
        public AccountInformationViewController (NSCoder coder) : base (coder)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountInformationViewController () : base ("AccountInformationView", NSBundle.MainBundle)
        {
            Initialize ();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
        }
        #endregion Lifecycle

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public new AccountInformationView View
        {
            // Casts the loaded base view, so an instance whose view is of another type throws
            // InvalidCastException here.
            get { return (AccountInformationView)base.View; }
        }

        protected override void InitializeViews()
        {
            //Set Column String
            ServiceTypeColumn.Title = Resources.APP_CLOUDSERVICE_NAME;
            AccountColumn.Title = Resources.APP_ACCOUNT_VOLUME;
            // The sign-in/out column shows no header text.
            SignInOutColumn.Title = "";

            //Set cell
            CloudServiceTable.RegisterNib(new NSNib("AccountInformationTableServiceTypeCellView",
                                                    NSBundle.MainBundle),
                                                    ServiceTypeCell);
            // GetViewForItem asks MakeView for these same identifier constants, so the nibs must
            // be registered before the first ReloadData below.
            CloudServiceTable.RegisterNib(new NSNib("AccountInformationTableAccountNameCellView",
                                                    NSBundle.MainBundle),
                                                    AccountNameCell);
            CloudServiceTable.RegisterNib(new NSNib("AccountInformationTableSignInOutCellView",
                                                NSBundle.MainBundle),
                                                SignInOutCell);

            //Set selection highlight style
            CloudServiceTable.SelectionHighlightStyle = NSTableViewSelectionHighlightStyle.None;

            //Set Table Data
            CloudServiceTable.DataSource = new CloudServiceTableDataSource(ViewModel.CloudServiceDisplayObjectCollection);

            //Set Table Delegate
            CloudServiceTable.Delegate = new CloudServiceTableDelegate(ViewModel.CloudServiceDisplayObjectCollection, d => ViewModel.LoginCommand.Execute(d), d => ViewModel.LogoutCommand.Execute(d));

            //Load table data
            CloudServiceTable.ReloadData();

            // Only items already in the collection at this point get a handler; the data source
            // and delegate hold the same collection reference and read it on each query.
            foreach (var d in ViewModel.CloudServiceDisplayObjectCollection)
            {
                d.PropertyChanged += (sender, e) =>
                {
                    // Any change to any property of one item rebuilds every visible cell from
                    // current item values, which is how a row's login state and account name get
                    // refreshed.
                    CloudServiceTable.ReloadData();
                };
            }
        }

        /// <summary>
        /// The set declares no bindings; the table gets its content through the data source and
        /// delegate instead.
        /// </summary>
        protected override void SetBindings()
        {
            var binding = this.CreateBindingSet<AccountInformationViewController, AccountInformationViewModel>();
            binding.Apply();
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public new AccountInformationViewModel ViewModel
        {
            // Cast of the base view model; the setter stores into the base property without a type
            // check.
            get { return (AccountInformationViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get => false;
        }

        #region CloudServiceTableDataSource
        /// <summary>
        /// Supplies only the row count; cell content comes from CloudServiceTableDelegate over the
        /// same collection.
        /// </summary>
        internal class CloudServiceTableDataSource : NSTableViewDataSource
        {
            private ObservableCollection<CloudServiceDisplayObject> cloudServiceCollection;
            public CloudServiceTableDataSource(ObservableCollection<CloudServiceDisplayObject> cloudCollection)
            {
                this.cloudServiceCollection = cloudCollection;
            }

            public override nint GetRowCount(NSTableView tableView)
            {
                // Counts a copied list of the collection; an empty collection gives zero rows, so
                // GetViewForItem is never called.
                return cloudServiceCollection.ToList().Count;
            }
        }
        #endregion CloudServiceTableDataSource

        #region CloudServiceTableDelegate
        internal class CloudServiceTableDelegate : NSTableViewDelegate
        {
            private ObservableCollection<CloudServiceDisplayObject> cloudServiceCollection;
            private Action<CloudServiceDisplayObject> signInAction;
            private Action<CloudServiceDisplayObject> signOutAction;

            public CloudServiceTableDelegate(ObservableCollection<CloudServiceDisplayObject> cloudServiceCollection, Action<CloudServiceDisplayObject> signInAction, Action<CloudServiceDisplayObject> signOutAction)
            {
                this.cloudServiceCollection = cloudServiceCollection;
                this.signInAction = signInAction;
                this.signOutAction = signOutAction;
            }

            /// <summary>
            /// Every row is 56 points tall whatever its content.
            /// </summary>
            public override nfloat GetRowHeight(NSTableView tableView, nint row)
            {
                return 56f;
            }

            public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
            {
                // Row numbers map directly to collection positions, so rows follow collection
                // order.
                var o = cloudServiceCollection[(int)row];

                // The column's Identifier comes from the nib and must equal one of these strings
                // to get a custom cell.
                switch (tableColumn.Identifier)
                {
                    case "ServiceTypeColumn":
                        var ctsv = tableView.MakeView(ServiceTypeCell, this) as AccountInformationTableServiceTypeCellView;
                        ctsv.Name = o.ServiceName;
                        ctsv.Image = o.ServiceIcon;
                        return ctsv;

                    case "AccountColumn":
                        var ct = tableView.MakeView(AccountNameCell, this) as AccountInformationTableAccountNameCellView;
                        ct.Name = o.AccountName;
                        ct.NoName = Resources.APP_ACCOUNTISNOT_REGISTERED;
                        ct.IsLoggedIn = o.IsLoggedIn;
                        return ct;

                    case "SignInOutColumn":
                        var cs = tableView.MakeView(SignInOutCell, this) as AccountInformationTableSignInOutCellView;
                        cs.SignInButtonName = Resources.APP_SIGN_IN;
                        // The sign-in button shows localized text, while sign-out shows the named
                        // image.
                        cs.SignOutButtonImage = "cloud_signout";
                        cs.IsLoggedIn = o.IsLoggedIn;
                        // The cell receives both actions and the row's item; which action it runs,
                        // and with which object, is decided inside the cell.
                        cs.SignInAction = signInAction;
                        cs.SignOutAction = signOutAction;
                        cs.ServiceObject = o;
                        return cs;

                    default:
                        // A column with an unknown identifier gets an empty cell view rather than
                        // null.
                        return new NSTableCellView();
                }
            }
        }
        #endregion CloudServiceTableDelegate

        #region Const members
        /// <summary>
        /// Each identifier is used both by RegisterNib in InitializeViews and by MakeView in
        /// GetViewForItem.
        /// </summary>
        public const string ServiceTypeCell = "ServiceTypeCell";
        public const string AccountNameCell = "AccountNameCell";
        public const string SignInOutCell = "SignInOutCell";
        #endregion  Const members
    }
}
