/*
 * Drives the top status area: device icon, name, connection, location, status message and support
 * link, plus two rows of four supply slots. InitializeViews sets fixed text and colours once,
 * builds the slot tables and makes the initial fill. SetBindings ties labels and visibility to the
 * view model through MvvmCross. Supply bars are not bound but drawn by hand from the ink/toner
 * collection: each item goes by its index both to supplyBarHelper and to the matching
 * simple-cartridge slot, first in bulk and then per CollectionChanged event. OnWindowClose removes
 * the two event handlers added during setup.
 */
using AppKit;
using Foundation;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Wpf.Views.Converters;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	[Register("TopStatusViewController")]
	public partial class TopStatusViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// One entry per simple-cartridge slot, index 0 to 3; ReplaseSimpleCartridge ignores any
		/// item at index 4 or above.
		/// </summary>
		private Collection<SimpleCartridgeVarViewCollection> simpleCartridgeVarViewCollection;
		/// <summary>
		/// Holds the four regular supply bar slots, each with its bar, status icon and colour icon;
		/// it is filled at setup and then updated by index from collection events.
		/// </summary>
		private SupplyBarHelper supplyBarHelper;

		public TopStatusViewController(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public TopStatusViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Loads the TopStatusView nib from the main bundle.
		/// </summary>
		public TopStatusViewController() : base("TopStatusView", NSBundle.MainBundle)
		{
			Initialize();
		}

		private void Initialize()
		{
		}

		/// <summary>
		/// Hides the base property with a typed cast, so a view of any other type throws
		/// InvalidCastException here.
		/// </summary>
		public new TopStatusView View
		{
			get { return (TopStatusView)base.View; }
		}

		public new TopStatusViewModel ViewModel
		{
			get { return (TopStatusViewModel)base.ViewModel; }
		}

		#region [ElravoViewControllerBase]

		/// <summary>
		/// Both slot tables are built before the CollectionChanged subscription and the initial
		/// fill, because both paths index into them.
		/// </summary>
		protected override void InitializeViews()
		{
			View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);
			DeviceNameLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Text);
			ConnectionDescriptionLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Text);
			LocationLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Text);
			NoDeviceLabel.StringValue = Resources.DEV_NOT_SELECTED;
			NoDeviceLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Text);
			StatusMessageText.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Text);
			// The link title gets a trailing ellipsis character.
			StatusLinkButton.Title = Resources.DEV_SUPPORT_LINK + (StringUtil.HorizontalEllipsis);
			StatusLinkButton.ToolTip = Resources.DEV_ACCESS_ONLINE_HELP_TOOLTIP;

			// Slot n pairs SupplyBarViewn with SupplyStatusIconn and ColorIconImagen, in order 1
			// to 4.
			supplyBarHelper = new SupplyBarHelper
			{
				SupplyBarViewContainerCollection = new Collection<SupplyBarViewContainer>()
				{
					new SupplyBarViewContainer(SupplyBarView1, SupplyStatusIcon1, ColorIconImage1),
					new SupplyBarViewContainer(SupplyBarView2, SupplyStatusIcon2, ColorIconImage2),
					new SupplyBarViewContainer(SupplyBarView3, SupplyStatusIcon3, ColorIconImage3),
					new SupplyBarViewContainer(SupplyBarView4, SupplyStatusIcon4, ColorIconImage4)
				}
			};
			// Only ExistsSolutionUrl changes are acted on; see
			// DeviceStatusDisplayObject_PropertyChanged.
			TopStatusViewModel.DeviceStatusDisplayObject.PropertyChanged += DeviceStatusDisplayObject_PropertyChanged;

			simpleCartridgeVarViewCollection = new Collection<SimpleCartridgeVarViewCollection>()
				{
					new SimpleCartridgeVarViewCollection(){
						ColorIcon = SupplyBarColorIconImage1,
						StatusIcon = CartridgeStatusIconImage1,
						Cartridge = CartridgeBarView1,
						Tank = TankBarView1
					},
					new SimpleCartridgeVarViewCollection(){
						ColorIcon = SupplyBarColorIconImage2,
						StatusIcon = CartridgeStatusIconImage2,
						Cartridge = CartridgeBarView2,
						Tank = TankBarView2
					},
					new SimpleCartridgeVarViewCollection(){
						ColorIcon = SupplyBarColorIconImage3,
						StatusIcon = CartridgeStatusIconImage3,
						Cartridge = CartridgeBarView3,
						Tank = TankBarView3
					},
					new SimpleCartridgeVarViewCollection(){
						ColorIcon = SupplyBarColorIconImage4,
						StatusIcon = CartridgeStatusIconImage4,
						Cartridge = CartridgeBarView4,
						Tank = TankBarView4
					}
				};

			// Existing items are drawn by the next call, and later changes arrive through
			// UpdateDisplayObject.
			TopStatusViewModel.DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.CollectionChanged += UpdateDisplayObject;
			InitializeSimpleCartridge(TopStatusViewModel.DeviceStatusDisplayObject);
			// Visibility is also bound to ExistsSolutionUrl in SetBindings.
			StatusLinkButton.Hidden = true;
		}

		/// <summary>
		/// Wraps each item in a one-item list to match the shape of NewItems in a collection event,
		/// then sends it to slot index. Example: three items fill slots 0 to 2, and slot 3 keeps
		/// whatever it already showed.
		/// </summary>
		private void InitializeSimpleCartridge(DeviceStatusDisplayObject deviceStatusDisplayObject)
		{
			int index = 0;
			foreach (InkTonerSupplyStatusDisplayObject item in deviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection)
			{
				ReplaseSimpleCartridge(index, new Collection<InkTonerSupplyStatusDisplayObject>() { item });
				supplyBarHelper.Add(index, new Collection<InkTonerSupplyStatusDisplayObject>() { item });
				index++;
			}
		}

		/// <summary>
		/// First syncs container visibility with ShowSimpleCartridgeSupplyInfo. It then hides the
		/// colour icon and both bars of each slot, but leaves StatusIcon as it was.
		/// </summary>
		private void ClearSimpleCartridge()
		{
			ShowSimpleCartridge();
			foreach (SimpleCartridgeVarViewCollection item in simpleCartridgeVarViewCollection)
			{
				item.ColorIcon.Hidden = true;
				item.Cartridge.Hidden = true;
				item.Tank.Hidden = true;
			}
		}

		/// <summary>
		/// Reads only list[0]. It returns without drawing if that item is not an
		/// InkTonerSupplyStatusDisplayObject, if index is 4 or more, or if simple-cartridge info is
		/// switched off.
		/// </summary>
		private void ReplaseSimpleCartridge(int index, IList list)
		{
			if (!(list[0] is InkTonerSupplyStatusDisplayObject item))
			{
				return;
			}

			if (simpleCartridgeVarViewCollection.Count <= index)
			{
				return;
			}

			if (!TopStatusViewModel.DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo)
			{
				return;
			}

			simpleCartridgeVarViewCollection[index].ColorIcon.Image = NSImage.ImageNamed(item.ColorIconPath);
			simpleCartridgeVarViewCollection[index].ColorIcon.Hidden = false;
			// The cartridge and tank bars each get the short name and their own residual and
			// maximum quantities, with false as the first argument to both.
			simpleCartridgeVarViewCollection[index].Cartridge.Update(false, item.ShortName, item.SimpleCartridgeResidualQuantity, item.SimpleCartridgeMaxResidualQuantity);
			simpleCartridgeVarViewCollection[index].Tank.Update(false, item.ShortName, item.TankResidualQuantity, item.TankMaxResidualQuantity);
			UpdateSupplyStatusIcon(simpleCartridgeVarViewCollection[index].StatusIcon, item.SupplyStatus.SupplyStatusType.ID);
			ShowSimpleCartridge();
		}

		private void ShowSimpleCartridge()
		{
			// Same rule as the SimpleCartridgeSupplyBarView binding: hidden exactly when
			// ShowSimpleCartridgeSupplyInfo is false.
			SimpleCartridgeSupplyBarView.Hidden = !TopStatusViewModel.DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo;
		}

		/// <summary>
		/// Update Simple Cartridge Statuc Icon
		/// </summary>
		/// <param name="imageView">Image View</param>
		/// <param name="iD">SupplyStatus ID</param>
		private void UpdateSupplyStatusIcon(NSImageView imageView, string iD)
		{
			// A missing slot icon is skipped rather than treated as an error.
			if (imageView == null)
			{
				return;
			}
			// VeryLow and EmptyOrError share the empty icon, and None shows the unknown icon.
			var type = DeviceStatusService.GetSupplyStatusType(iD);
			switch (type)
			{
				case SupplyStatusType.VeryLow:
				case SupplyStatusType.EmptyOrError:
					imageView.Image = NSImage.ImageNamed("ink_empty");
					imageView.Hidden = false;
					break;
				case SupplyStatusType.NearEmptyOrWarning:
					imageView.Image = NSImage.ImageNamed("ink_low");
					// The null-conditional chain yields null when any of these links is missing.
					// Only a true result hides the low icon, so null or false leave it visible.
					var switchOn = ApplicationService.Instance?.DeviceStatusService?.DeviceStatus?.SubscInformation?.ShouldDisplayLifePageAnnotation.Contains("On");
					if(switchOn == true)
					{
						imageView.Hidden = true;
						break;
					}
					imageView.Hidden = false;
					break;
				case SupplyStatusType.None:
					imageView.Image = NSImage.ImageNamed("ink_unknown");
					imageView.Hidden = false;
					break;
				// Any status not listed above hides the icon.
				default:
					imageView.Hidden = true;
					break;
			}
		}

		/// <summary>
		/// Reset clears both slot sets. Add and Replace redraw from NewStartingIndex. Remove and
		/// Move fall to default, so slots keep what they last showed.
		/// </summary>
		private void UpdateDisplayObject(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Reset:
					supplyBarHelper.AllClear();
					ClearSimpleCartridge();
					break;
				case NotifyCollectionChangedAction.Add:
					ReplaseSimpleCartridge(e.NewStartingIndex, e.NewItems);
					supplyBarHelper.Add(e.NewStartingIndex, e.NewItems);
					break;
				case NotifyCollectionChangedAction.Replace:
					ReplaseSimpleCartridge(e.NewStartingIndex, e.NewItems);
					supplyBarHelper.Replace(e.NewStartingIndex, e.NewItems);
					break;
				default:
					// NOP
					break;
			}
		}

		/// <summary>
		/// Each binding reads through the static TopStatusViewModel.DeviceStatusDisplayObject
		/// rather than the ViewModel instance.
		/// </summary>
		protected override void SetBindings()
		{
			var bindingSet = this.CreateBindingSet<TopStatusViewController, TopStatusViewModel>();

			bindingSet.Bind(DeviceIconImage)
				.For(v => v.Image)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.DeviceIconPath).WithConversion(new DeviceIconConverter(), "top");

			bindingSet.Bind(DeviceNameLabel)
				.For(v => v.StringValue)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice.ShortDeviceName);
			
			bindingSet.Bind(ConnectionDescriptionLabel)
				.For(v => v.StringValue)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice.ConnectionDescription);
			
			bindingSet.Bind(LocationLabel)
				.For(v => v.StringValue)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice.Location);
			
			// With the inverting converter, the location label is hidden whenever CanLocation is
			// false.
			bindingSet.Bind(LocationLabel)
				.For(v => v.Hidden)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice.CanLocation)
				.WithConversion(new InvertBoolConverter(), null);
			
			bindingSet.Bind(NoDeviceLabel)
				.For(v => v.Hidden)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo);
			
			// The icon and the message text share one flag, so they appear and disappear together.
			bindingSet.Bind(StatusIconImage)
				.For(v => v.Hidden)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.ShowStatusMessageAndIcon)
				.WithConversion(new InvertBoolConverter(), null);

			bindingSet.Bind(StatusMessageText)
				.For(v => v.Hidden)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.ShowStatusMessageAndIcon)
				.WithConversion(new InvertBoolConverter(), null);

			bindingSet.Bind(StatusIconImage)
				.For(v => v.Image)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.StatusIcon)
				.WithConversion(new IconNameToNSImageConverter(), null);

			bindingSet.Bind(StatusMessageText)
				.For(v => v.StringValue)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.StatusMessage);
			
			// Clicking the link runs BrowseSolutionUrlCommand.
			bindingSet.Bind(StatusLinkButton)
				.For("Activated")
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.BrowseSolutionUrlCommand);
			
			bindingSet.Bind(StatusLinkButton)
				.For(v => v.Hidden)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.ExistsSolutionUrl)
				.WithConversion(new InvertBoolConverter(), null);

			// The regular bars and the simple-cartridge bars each follow their own flag.
			bindingSet.Bind(SupplyBarView)
				.For(v => v.Hidden)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.ShowInkTonerSupplyInfo)
				.WithConversion(new InvertBoolConverter(), null);

			bindingSet.Bind(SimpleCartridgeSupplyBarView)
				.For(v => v.Hidden)
				.To(vm => TopStatusViewModel.DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo)
				.WithConversion(new InvertBoolConverter(), null);

			// None of the bindings above take effect until Apply runs.
			bindingSet.Apply();
		}
		#endregion

		private void UpdateStatusStackView()
		{
			// In NSStackView, 1000 is the must-hold priority and 0 is not-visible. The link button
			// is therefore kept in the stack only while a solution URL exists.
			float priority = TopStatusViewModel.DeviceStatusDisplayObject.ExistsSolutionUrl ? 1000f : 0f;
			DeviceInformationView.SetVisibilityPriority(priority, StatusLinkButton);
		}

		private void DeviceStatusDisplayObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(TopStatusViewModel.DeviceStatusDisplayObject.ExistsSolutionUrl))
			{
				UpdateStatusStackView();
			}
		}

		/// <summary>
		/// Removes both handlers added in InitializeViews, so the display object stops referencing
		/// this controller and no longer calls into released outlets.
		/// </summary>
		protected override void OnWindowClose()
		{
			TopStatusViewModel.DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.CollectionChanged -= UpdateDisplayObject;
			TopStatusViewModel.DeviceStatusDisplayObject.PropertyChanged -= DeviceStatusDisplayObject_PropertyChanged;
			base.OnWindowClose();
		}

		/// <summary>
		/// Marks this controller as part of a window, not a dialog.
		/// </summary>
		protected override bool IsDialogViewController
		{
			get { return false; }
		}

		/// <summary>
		/// This is a value type, so indexing the collection returns a copy. Its fields are view
		/// references, though, so setting properties through them still changes the real outlets.
		/// </summary>
		private struct SimpleCartridgeVarViewCollection
		{
			public NSImageView ColorIcon;
			public NSImageView StatusIcon;
			public SupplyBarView Cartridge;
			public SupplyBarView Tank;
		}
	}
}
