/*
 * Shows the results of a network device search in an AppKit table, or an error and no-device panel
 * in its place. InitializeViews runs the view model's loaded command. It then attaches a nested
 * delegate and data source that both read the view model's found-device collection. A
 * CollectionChanged handler reloads the table whenever that collection changes. SetBindings drives
 * the visibility of the list and error controls from DeviceList through converters. OnWindowClose
 * removes the collection handler again.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("NetworkDeviceSearchResultViewController")]
	public class NetworkDeviceSearchResultViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Builds one cell per row from the shared collection and passes every selection change to
		/// the callback the controller supplies.
		/// </summary>
		public class DeviceSearchResultViewTableViewDelegate : NSTableViewDelegate
		{
			//------------------------
			// Methods
			//------------------------
			public DeviceSearchResultViewTableViewDelegate(ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection, Action selectionDidChange)
			{
				this.foundDeviceCollection = foundDeviceCollection;
				this.selectionDidChange = selectionDidChange;
			}

			[Export("tableViewSelectionDidChange:")]
			public override void SelectionDidChange(NSNotification notification)
			{
				this.selectionDidChange();
			}

			[Export("tableView:viewForTableColumn:row:")]
			public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
			{
				// ToList copies the collection and indexes it by row, so row must stay below the
				// count GetRowCount reported.
				var displayObject = this.foundDeviceCollection.ToList()[(int)row];
				var identifier = tableColumn.Identifier;
				switch (identifier)
				{
					// Only this column identifier gets a device cell; any other column gets an
					// empty NSTableCellView.
					case "DeviceListColumn":
						// "Cell" must match the identifier the nib is registered under in
						// InitializeViews.
						var cellView = tableView.MakeView("Cell", this) as DeviceListTableCellView;
						if (displayObject.IsSupportedDevice)
						{
							var image = displayObject.DeviceImagePath;
							// A supported device with no image path of its own falls back to a
							// generic printer PNG from the bundle; an unsupported device gets no
							// image at all.
							if (string.IsNullOrEmpty(displayObject.DeviceImagePath))
							{
								cellView.DeviceImagePath = BundleResourceUtils.PngPath("deviceselect_status_general_printer", "Image/15_DeviceSelect/png");
							}
							else
							{
								cellView.DeviceImagePath = image;
							}
						}
						else
						{
							cellView.DeviceImagePath = null;
						}
						cellView.DeviceName = this.GetDeviceNameString(displayObject);
						cellView.DeviceInfo = this.GetDeviceInfoString(displayObject);
						// Both flags are passed so the cell can style selected and unsupported
						// entries on its own.
						cellView.ConfigureDisplay(displayObject.IsSelectedDevice, displayObject.IsSupportedDevice);
						return cellView;

					default:
						return new NSTableCellView();
				}
			}

			//------------------------
			// Private
			//------------------------
			private string GetDeviceNameString(FoundDeviceInfoDisplayObject displayObject)
			{
				var strBuilder = new StringBuilder();
				strBuilder.Append(displayObject.DeviceName);
				// For a device named "A" that is selected, the result is "A", a space, then the
				// localized selected label; an unselected device shows only its name.
				if (displayObject.IsSelectedDevice)
				{
					strBuilder.Append(" ");
					strBuilder.Append(Resources.DEV_SELECT_DEVICE_SELECTED);
				}
				return strBuilder.ToString();
			}

			/// <summary>
			/// Joins the description and location with two spaces; for example "Color" and "Room 2"
			/// give "Color  Room 2". DeviceInfo.ConnectionInfo must be non-null here.
			/// </summary>
			private string GetDeviceInfoString(FoundDeviceInfoDisplayObject displayObject)
			{
				var strBuilder = new StringBuilder();
				strBuilder.Append(displayObject.DeviceDescription);
				strBuilder.Append("  ");
				strBuilder.Append(displayObject.DeviceInfo.ConnectionInfo.Location);
				return strBuilder.ToString();
			}

			//------------------------
			// Variables
			//------------------------
			private ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection;
			private Action selectionDidChange;
		}

		/// <summary>
		/// Supplies only the row count; all cell content comes from the delegate.
		/// </summary>
		public class DeviceSearchResultViewTableViewDataSource : NSTableViewDataSource
		{
			//------------------------
			// Methods
			//------------------------
			public DeviceSearchResultViewTableViewDataSource(ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection)
			{
				this.foundDeviceCollection = foundDeviceCollection;
			}

			[Export("numberOfRowsInTableView:")]
			public override nint GetRowCount(NSTableView tableView)
			{
				return this.foundDeviceCollection.ToList().Count;
			}

			//------------------------
			// Variables
			//------------------------
			private ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection;
		}

		#region -- Constructor --

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkDeviceSearchResultViewController"/> class.
		/// </summary>
		/// <param name="handle">Handle.</param>
		public NetworkDeviceSearchResultViewController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkDeviceSearchResultViewController"/> class.
		/// </summary>
		/// <param name="coder">Coder.</param>
		[Export ("initWithCoder:")]
		public NetworkDeviceSearchResultViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		public NetworkDeviceSearchResultViewController ()
			: base ("NetworkDeviceSearchResultView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		/// <summary>
		/// Empty; all three constructors call it.
		/// </summary>
		void Initialize ()
		{
		}

		#endregion

		#region -- Properties --

		/// <summary>
		/// The cast throws InvalidCastException if the loaded view is not a
		/// NetworkDeviceSearchResultView.
		/// </summary>
		public NetworkDeviceSearchResultView View {
			get { return (NetworkDeviceSearchResultView)base.View; }
		}

		public new NetworkDeviceSearchResultViewModel ViewModel {
			get { return (NetworkDeviceSearchResultViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		#endregion

		/// <summary>
		/// Returning false tells the base class that this controller is not a dialog.
		/// </summary>
		protected override bool IsDialogViewController { get { return false; } }

		protected override void InitializeViews ()
		{
			// view loaded command.
			if (this.ViewModel.ViewLoadedCommand.CanExecute())
				this.ViewModel.ViewLoadedCommand.Execute();

			// initialize views.
			this.ErrorImage.Image = NSImage.ImageNamed("deviceselect_no_device_lan");
			// Registers the cell nib under "Cell", the identifier the delegate passes to MakeView.
			this.DeviceListTable.RegisterNib(new NSNib("DeviceListTableCellView", NSBundle.MainBundle), "Cell");
			this.DeviceListTable.Delegate = new DeviceSearchResultViewTableViewDelegate(this.ViewModel.FoundDeviceInfoCollection, () => {
				// selection changed.
				var rowId = this.DeviceListTable.SelectedRow;
				// SelectedRow is -1 when nothing is selected, which clears SelectedDeviceInfo to
				// null instead of indexing the collection.
				this.ViewModel.SelectedDeviceInfo = rowId >= 0 ? this.ViewModel.FoundDeviceInfoCollection[(int)rowId] : null;
			});
			this.DeviceListTable.DataSource = new DeviceSearchResultViewTableViewDataSource(this.ViewModel.FoundDeviceInfoCollection);

			// The row index is read before ReloadData and selected again afterwards without
			// extending the selection. For example, if row 2 was selected, index 2 is selected
			// after the reload even if items were inserted above it.
			this.collectionChangedEvent = (sender, e) => {
				var selectedRow = this.DeviceListTable.SelectedRow;
				this.DeviceListTable.ReloadData();
				if (selectedRow >= 0)
					this.DeviceListTable.SelectRow(selectedRow, false);
			};
			// The handler is kept in a field so OnWindowClose can unsubscribe the same delegate
			// instance.
			this.ViewModel.FoundDeviceInfoCollection.CollectionChanged += collectionChangedEvent;
		}

		protected override void SetBindings ()
		{
			var bindingSet = this.CreateBindingSet<NetworkDeviceSearchResultViewController, NetworkDeviceSearchResultViewModel> ();
			// DeviceList controls every visibility binding: the scroll view uses
			// DeviceListVisibleConverter, while the error title, message, image and NoDeviceView
			// use DeviceListHiddenConverter.
			bindingSet.Bind (this.DeviceListScroll).For (v => v.Hidden).To (vm => vm.DeviceList).WithConversion (new DeviceListVisibleConverter(), null);
			bindingSet.Bind (this.ErrorTitle).For (v => v.StringValue).To (vm => vm.ErrorTitle);
			bindingSet.Bind (this.ErrorMessage).For (v => v.StringValue).To (vm => vm.ErrorMessage);

			bindingSet.Bind (this.ErrorTitle).For (v => v.Hidden).To (vm => vm.DeviceList).WithConversion (new DeviceListHiddenConverter(), null);
			bindingSet.Bind (this.ErrorMessage).For (v => v.Hidden).To (vm => vm.DeviceList).WithConversion (new DeviceListHiddenConverter(), null);
			bindingSet.Bind (this.ErrorImage).For (v => v.Hidden).To (vm => vm.DeviceList).WithConversion (new DeviceListHiddenConverter(), null);

			bindingSet.Bind (this.NoDeviceView).For (v => v.Hidden).To (vm => vm.DeviceList).WithConversion (new DeviceListHiddenConverter(), null);
			// None of the bindings above take effect until Apply runs.
			bindingSet.Apply();
		}

		protected override void OnWindowClose ()
		{
			base.OnWindowClose ();

			// The null check covers a window that closes before InitializeViews has assigned the
			// handler.
			if (this.collectionChangedEvent != null)
				this.ViewModel.FoundDeviceInfoCollection.CollectionChanged -= collectionChangedEvent;
		}

		private NotifyCollectionChangedEventHandler collectionChangedEvent;

		#region -- Outlets --

		[Outlet]
		NSScrollView DeviceListScroll { get; set; }

		[Outlet]
		NSTableView DeviceListTable { get; set; }

		[Outlet]
		NSImageView ErrorImage { get; set; }

		[Outlet]
		NSTextField ErrorMessage { get; set; }

		[Outlet]
		NSTextField ErrorTitle { get; set; }

		[Outlet]
		NSView NoDeviceView { get; set; }

		/// <summary>
		/// Disposes each outlet's native wrapper and nulls its property. A second call does
		/// nothing, because every property is already null.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (DeviceListScroll != null) {
				DeviceListScroll.Dispose ();
				DeviceListScroll = null;
			}

			if (DeviceListTable != null) {
				DeviceListTable.Dispose ();
				DeviceListTable = null;
			}

			if (ErrorImage != null) {
				ErrorImage.Dispose ();
				ErrorImage = null;
			}

			if (ErrorMessage != null) {
				ErrorMessage.Dispose ();
				ErrorMessage = null;
			}

			if (ErrorTitle != null) {
				ErrorTitle.Dispose ();
				ErrorTitle = null;
			}

			if (NoDeviceView != null) {
				NoDeviceView.Dispose ();
				NoDeviceView = null;
			}
		}

		#endregion
	}
}
