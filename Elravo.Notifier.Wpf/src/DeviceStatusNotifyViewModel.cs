/*
 * Backs the device status notification popup. The constructor picks a current device if none is
 * set and builds a DeviceStatusNotifyDisplayObject from the given status and the app's recent
 * statuses. It also works out which buttons and which offering banner to show. Offering clicks and
 * supply purchases either open a browser or write an InduceParam to file and ask the app's
 * operation relay service to show the balloon screen. The nested RequestHelpCommand builds a help
 * mail file from the latest status, pausing the app's query service meanwhile, and sends it
 * through the mail app.
 */
using Microsoft.Win32;
using Prism.Mvvm;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.Notifier.Wpf.Model;
using Elravo.Notifier.Wpf.Service;
using Elravo.Notifier.Wpf.View;
using Elravo.UI.Core;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using static Elravo.UI.Core.Services.CommandLineOptions;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Services;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Application = System.Windows.Application;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Elravo.Notifier.Wpf
{
	/// <summary>
	/// View model for one status popup item; the repeater is passed straight to the
	/// PopUpActionItemViewModel base.
	/// </summary>
	public class DeviceStatusNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
	{
		public DeviceStatusNotifyDisplayObject DeviceStatusDisplayObject { get; }

		public Offering Offering { get; set; }

		public bool IsOEM => false;

		/// <summary>
		/// Laser/LED and inkjet devices get the second window title string; every other category,
		/// including Unknown, gets the default one.
		/// </summary>
		public string Title
		{
			get
			{
				IDisplayStringService displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();
				if (Category == DeviceInfoCapability.Types.DeviceCategory.LASER_OR_LED || Category == DeviceInfoCapability.Types.DeviceCategory.INKJET)
				{
					return displayStringService.GetString("DEV_MACHINE_SETTING_WINDOWTITLE2");
				}
				return displayStringService.GetString("DEV_MACHINE_SETTING_WINDOWTITLE");
			}
		}

		public bool ShowSupplyLink { get; set; }

		/// <summary>
		/// Falls back to Unknown when the display object, its current device or its device info is
		/// null, so callers never see a null chain.
		/// </summary>
		public DeviceInfoCapability.Types.DeviceCategory Category
		{
			get
			{
				DeviceInfoCapability deviceInfo = DeviceStatusDisplayObject?.CurrentDevice?.DeviceInfo;
				if (deviceInfo == null)
				{
					return DeviceInfoCapability.Types.DeviceCategory.Unknown;
				}
				return deviceInfo.Category;
			}
		}

		private IWebBrowserService webBrowserService;

		private IDisplayNameService displayNameService;

		private SupplyURLService supplyURLService;

		private IOpenEWSService openEWSService;

		/// <summary>
		/// Services are resolved from the MvvmCross container here, so that container must already
		/// be set up when a popup is created.
		/// </summary>
		public DeviceStatusNotifyViewModel(IPopupItemActionRepeater actionRepeater, DeviceContextContainer device, DeviceStatus deviceStatus, bool selectedDeviceChanged, Action<string> actionOnSelectedDeviceChanged)
			: base(actionRepeater)
		{
			webBrowserService = MvvmCross.Platform.Mvx.Resolve<IWebBrowserService>();
			displayNameService = MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>();
			supplyURLService = new SupplyURLService(MvvmCross.Platform.Mvx.Resolve<ILocalizeService>(), MvvmCross.Platform.Mvx.Resolve<IEnvironmentService>());
			openEWSService = MvvmCross.Platform.Mvx.Resolve<IOpenEWSService>();
			App app = Application.Current as App;
			Wpf.Service.DeviceStatusManager deviceStatusManager = app.deviceStatusManager;
			var deviceManager = ApplicationService.Instance.DeviceManager;
			// A device is picked only when none is current and a device was passed. It must be a
			// watched history entry whose UniqueId matches the passed device.
			if (deviceManager.CurrentDevice == null && device != null)
			{
				var watchingDevices = deviceManager.DeviceHistoryList.Where(d => d.IsWatching);
				if (watchingDevices != null && watchingDevices.Any())
				{
					deviceManager.SetCurrentDeviceContext(watchingDevices.FirstOrDefault(x => x.DeviceInfoCapability.UniqueId == device.DeviceInfo.UniqueId));
					ApplicationService.Instance.CurrentDevice = deviceManager.CurrentDevice?.DeviceInfoCapability;
				}
				else
				{
					Trace.WriteLine("Current device isn't identified, and no monitoring device.");
				}
			}

			// The recent statuses from the app's status manager are handed in with the current
			// one, so the display object can use more than the single status.
			DeviceStatusDisplayObject = new DeviceStatusNotifyDisplayObject(device, deviceStatus, deviceStatusManager.GetRecentDeviceStatuses(), actionOnSelectedDeviceChanged);

			// The repair button appears only for a USB device whose status maps to Offline; a
			// network device that is offline does not get it.
			ShowRepairConnectionButton = device?.DeviceInfo.ConnectionInfo.Interface == ConnectionType.Usb && DeviceStatusService.GetDeviceStatusType(deviceStatus) == DeviceStatusType.Offline;
			// Email help needs a status with SolutionStatusFlag set that is not Offline; the
			// button starts enabled whenever it is shown.
			ShowEmailButton = deviceStatus != null && deviceStatus.SolutionStatusFlag && DeviceStatusService.GetDeviceStatusType(deviceStatus) != DeviceStatusType.Offline;
			EnableEmailButton = ShowEmailButton;

			RemainingPageType = LoadShouldShowGuidanceSetting();
			IDisplayStringService displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();
			// Both texts share the DEV_REMPAGE_VOLUME prefix; only Coverage gets the usage-based
			// suffix, and every other value gets the ISO-based one.
			RemainingPageText = RemainingPageType == RemainingPageType.Coverage
				? displayStringService.GetString("DEV_REMPAGE_VOLUME") + displayStringService.GetString("DEV_USAGEBASED_VOLUME")
				: displayStringService.GetString("DEV_REMPAGE_VOLUME") + displayStringService.GetString("DEV_ISOBASED_VOLUME");

			if (DeviceStatusDisplayObject.CurrentDevice != null)
			{
				// Runs off the calling thread. The buy-supplies decision is recomputed only on
				// first launch or after the selected device changed, and is cached in
				// ApplicationService; otherwise the cached value is reused.
				Task.Run(() =>
				{
					if (ApplicationService.Instance.IsFirstLaunch| selectedDeviceChanged)
					{
						// Subscription mode counts as on when the InSubscriptionMode text contains
						// "On"; a missing status or subscription info counts as off.
						bool isMachineInSubscriptionMode = deviceStatus?.SubscInformation?.InSubscriptionMode?.Contains("On") ?? false;
						DeviceInfoCapability deviceInfo = DeviceStatusDisplayObject.CurrentDevice.DeviceInfo;
						IBasketInDialogService basketInDialogService = MvvmCross.Platform.Mvx.Resolve<IBasketInDialogService>();
						var featureSetting = RDI.Resolve<IFeatureCustomizeSettingService>().LoadSetting(MvvmCross.Platform.Mvx.Resolve<IDataStoreService>());
						// The DisableBasketInReferrals feature setting hides the supplies link
						// regardless of what the basket-in service reports.
						bool isSupportBasketIn = featureSetting.DisableBasketInReferrals ? false : basketInDialogService.IsSupportBasketInOrOnlineShop(deviceInfo);
						ApplicationService.Instance.IsShowBuySuppliesButton = !isMachineInSubscriptionMode && isSupportBasketIn;
						ApplicationService.Instance.IsFirstLaunch = false;
					}
					ShowSupplyLink = ApplicationService.Instance.IsShowBuySuppliesButton;
					NotifyPropertyChanged(nameof(ShowSupplyLink));
				});
			}

			Service.OfferingUpdateService offeringUpdateService = app.offeringUpdateService;
			if (offeringUpdateService != null)
			{
				offeringUpdateService.UpdateOfferingOnCurrentDeviceChanged(device?.DeviceInfo, deviceStatus);
				offeringUpdateService.CurrentOfferingUpdate(device?.DeviceInfo);
				Offering = offeringUpdateService.GetCurrentOffering();
				// The banner is hidden if any one of Id, Title, Content or AccessUrl is null or
				// empty; all four must be present to show it.
				if (string.IsNullOrEmpty(Offering.Id) || string.IsNullOrEmpty(Offering.Title) || string.IsNullOrEmpty(Offering.Content) || string.IsNullOrEmpty(Offering.AccessUrl))
				{
					LogOutput.LogWriteAsync(LogOutput.Event.None, "No display offering", LogOutput.TypeAnalysis);
					ShowOffering = false;
				}
				else
				{
					LogOutput.LogWriteAsync(LogOutput.Event.None, "Display offering:" + Offering.Id, LogOutput.TypeAnalysis);
					// Records that this offering was shown, together with the device's model name.
					offeringUpdateService.CurrentOfferingShowUpdate(Offering.Id, device?.DeviceInfo.ModelName);
					ShowOffering = true;
				}
			}
		}

		private bool showOffering = false;
		/// <summary>
		/// Raises a change notification only when the value actually changes.
		/// </summary>
		public bool ShowOffering
		{
			get
			{
				return showOffering;
			}
			set
			{
				if (showOffering != value)
				{
					showOffering = value;
					NotifyPropertyChanged(nameof(ShowOffering));
				}
			}
		}

		public string OfferingTitle
		{
			get => Offering.Title;
			set
			{
				if (Offering.Title != value)
				{
					Offering.Title = value;
					NotifyPropertyChanged(nameof(OfferingTitle));
				}
			}
		}

		public string OfferingContent
		{
			get => Offering.Content;
			set
			{
				if (Offering.Content != value)
				{
					Offering.Content = value;
					NotifyPropertyChanged(nameof(OfferingContent));
				}
			}
		}

		private OfferingNotifyViewModel.OpenDetailCommand _detailButtonCommand;
		public ICommand DetailButtonCommand
		{
			get
			{
				if (_detailButtonCommand == null)
				{
					_detailButtonCommand = new OfferingNotifyViewModel.OpenDetailCommand();
				}
				return _detailButtonCommand;
			}
		}

		private ElravoMvxCommand itemClickedCommand;
		public ElravoMvxCommand ItemClickedCommand
		{
			get
			{
				// Created once and cached in the field. There are three routes: a Modal_web
				// offering opens in the notify balloon's web view, OpenURL opens the browser and
				// counts as an immediate success, and anything else goes through StartInduce.
				ElravoMvxCommand result = this.itemClickedCommand ?? (this.itemClickedCommand = new ElravoMvxCommand(() =>
				{
					if (Offering.Display == OfferingDisplayType.Modal_web)
					{
						var app = Application.Current as App;
						NotifyBalloonViewModel notifyBalloonVM = app?.notifyBalloon?.DataContext as NotifyBalloonViewModel;
						notifyBalloonVM?.NotifyWebViewOffering(true, Offering, DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.UniqueId);
						return;
					}

					if (Offering.BehaviorWhenClicked == BehaviorWhenInduce.OpenURL)
					{
						webBrowserService.Open(Offering.AccessUrl);
						OnOfferingOpenSuccess(Offering.Id);
						return;
					}
					// 外部起動からofferingを起動した時、設定UIのMachineStatusを起動しても起動しない問題への対処
					// CommandLineOptions.IDsが持っているOperationRelayServiceまでActionをDelegateする。
					var tmpApp = Application.Current as App;
					var tmpOperationRelayService = tmpApp?.operationRelayService;
					// For the induce route, success is reported later through this callback rather
					// than at once, so the offering is marked read only after the relay service
					// signals it.
					tmpOperationRelayService?.SetActionOnOfferingInduceSuccessChanged(OnOfferingOpenSuccess);
					StartInduce(Offering.Id, Offering.BehaviorWhenClicked, Offering.IntentId);
				})
				);

				return result;
			}

		}

		/// <summary>
		/// Callbacks for any offering other than the current one are logged and ignored.
		/// </summary>
		private void OnOfferingOpenSuccess(string id)
		{
			if (!id.Equals(Offering.Id))
			{
				LogOutput.LogWriteAsync(LogOutput.Event.NotAssigned, "OnOfferingOpenSuccess:Offring not Found On DeviceStatus");
				return;
			}

			// The server-side message is opened only on the first successful open of one of the
			// user's own messages; later opens skip this call.
			if (!Offering.IsAlreadyRead)
			{
				if (Offering.IsMyMessage)
				{
					MvvmCross.Platform.Mvx.Resolve<IOfferingCapabilityRequestService>().OpenMessageAsync(Offering.MessageId);
				}
			}

			Offering.IsAlreadyRead = true;

			var offeringUpdateService = (Application.Current as App)?.offeringUpdateService;
			if (offeringUpdateService == null) return;
			// Without an offering update service the read flag is still set, but the click is not
			// reported.
			offeringUpdateService.CurrentOfferingClick(Offering, DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.UniqueId);
		}

		public string SupplyCartridgeModelLabel => displayNameService.GetSupplyCartridgeLabel(Category);

		/// <summary>
		/// True when at least one ink or toner supply reports LifePageCounts.
		/// </summary>
		public bool ShowRemainingPage => DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.Any(i => i.SupplyStatus.LifePageCounts != null);

		public string RemainingPageText { get; }  

		public RemainingPageType RemainingPageType { get; }

		/// <summary>
		/// Hidden while the device is offline even if supply data exists.
		/// </summary>
		public bool ShowInkTonerInfo
		{
			get
			{
				if (DeviceStatusDisplayObject == null || DeviceStatusDisplayObject.IsOffline)
				{
					return false;
				}

				return DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.Any();
			}
		}

		private ElravoMvxCommand browseSupplyUrlCommand;

		public ElravoMvxCommand BrowseSupplyUrlCommand
		{
			get
			{
				ElravoMvxCommand result = this.browseSupplyUrlCommand ?? (this.browseSupplyUrlCommand = new ElravoMvxCommand(() =>
				{
					// Runs on a thread pool thread. A needed forced update starts a basket-in
					// induce. The basket-in check below runs regardless, choosing between another
					// basket-in induce and the online shop page built from the short device name.
					Task.Run(async () =>
					{

						if (await MvvmCross.Platform.Mvx.Resolve<IForceUpdateService>().CheckNeedForceUpdate(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, null, null))
						{
							StartInduce(string.Empty, BehaviorWhenInduce.OpenBasketIn);
						}

						if (MvvmCross.Platform.Mvx.Resolve<IBasketInDialogService>().IsSupportBasketIn(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo))
						{
							StartInduce(string.Empty, BehaviorWhenInduce.OpenBasketIn);
						}
						else
						{
							string onlineShopUrl = supplyURLService.GetOnlineShopURL(DeviceStatusDisplayObject.CurrentDevice.ShortDeviceName, DeviceStatusDisplayObject.CurrentDevice.DeviceInfo);
							webBrowserService.Open(onlineShopUrl);

						}


					});
				}));
				return result;
			}
		}

		/// <summary>
		/// Passes the request by writing an InduceParam to file and then asking the relay service
		/// to show the balloon screen. If the app or a recent status for this device is missing,
		/// the status field is null.
		/// </summary>
		private void StartInduce(string offeringId, BehaviorWhenInduce behaviorWhenInduce,string intentId = "")
		{
			var app = Application.Current as App;
			var recentDeviceStatus = app?.deviceStatusManager.GetRecentDeviceAndStatus(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.UniqueId);
			InduceParam induceParam = new InduceParam(
				offeringId,
				DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.UniqueId,
				OfferingLogInformation.HomeScreen,
				(int)behaviorWhenInduce,
				recentDeviceStatus.HasValue ? recentDeviceStatus.Value.Item2 : null,
				intentId
				);
			MvvmCross.Platform.Mvx.Resolve<IInduceService>().WriteInduceParamToFile(induceParam);
			app?.operationRelayService?.Show(ScreenIDs.Baloon);
		}

		public bool ShowRepairConnectionButton { get; private set; } = false;

		private ElravoMvxCommand repairConnectionCommand;
		public ElravoMvxCommand RepairConnectionCommand
		{
			get => repairConnectionCommand ?? (repairConnectionCommand = new ElravoMvxCommand(() =>
			{
				// Starts the offline checker for the current device, with Printer as the trigger.
				var ctrl = new OfflineCheckerCtrl(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, OfflineCheckerCtrl.Trigger.Printer);
				ctrl.Run();
			}));
		}

		public void OpenFAQ()
		{
			DeviceStatusDisplayObject?.BrowseSolutionUrlCommand?.Execute();
		}

		/// <summary>
		/// Enum.ToObject does not validate. A stored number outside the enum's defined values comes
		/// back unchanged, and then selects the ISO-based text because it is not Coverage.
		/// </summary>
		private RemainingPageType LoadShouldShowGuidanceSetting()
		{
			var settings = new RemainingPageSettingService(MvvmCross.Platform.Mvx.Resolve<ISettingStoreToXMLService>()).Load();
			return (RemainingPageType)Enum.ToObject(typeof(RemainingPageType), settings.RemainingPageType);
		}
		private bool _showEmailButton;
		/// <summary>
		/// Raises a change notification only when the value actually changes.
		/// </summary>
		public bool ShowEmailButton
		{
			get => _showEmailButton;
			set
			{
				if (this._showEmailButton != value)
				{
					this._showEmailButton = value;
					NotifyPropertyChanged("ShowEmailButton");
				}
			}
		}

		private bool _enalbeEmailButton;
		/// <summary>
		/// Set to false while the help data file is built and back to true after sending or on a
		/// build failure.
		/// </summary>
		public bool EnableEmailButton
		{
			get => _enalbeEmailButton;
			set
			{
				if (this._enalbeEmailButton != value)
				{
					this._enalbeEmailButton = value;
					NotifyPropertyChanged("EnableEmailButton");
				}
			}
		}

		private RequestHelpCommand _sendMailCommand;
		/// <summary>
		/// A new command is built on every read, so it captures the current device at the time of
		/// the read.
		/// </summary>
		public ICommand SendMailCommand
		{
			get
			{
				DeviceInfoCapability objDeviceInfo = DeviceStatusDisplayObject?.CurrentDevice?.DeviceInfo;
				this._sendMailCommand = new RequestHelpCommand(objDeviceInfo, this);
				return this._sendMailCommand;
			}
		}

		/// <summary>
		/// Sends a help request mail for one device and reports the outcome in RequestHelpDialog
		/// windows.
		/// </summary>
		public class RequestHelpCommand : ICommand
		{
			private DeviceInfoCapability objDeviceInfo;

			private DeviceStatusNotifyViewModel objViewModel;

			/// <summary>
			/// Handlers are discarded, and CanExecute returns true, so bound controls always stay
			/// enabled.
			/// </summary>
			public event EventHandler CanExecuteChanged
			{
				add
				{
				}

				remove
				{
				}
			}

			public bool CanExecute(object parameter)
			{
				return true;
			}

			public void Execute(object parameter)
			{
				// The info dialog is only a notice and execution continues after it. It appears
				// when the device info is null, or when the device is on the network without
				// MailSending support; && binds before ||.
				if (objDeviceInfo == null || objDeviceInfo.ConnectionInfo.HasInterface && ConnectionType.Network == objDeviceInfo.ConnectionInfo.Interface && !objDeviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.MailSending))
				{
					ShowMessageBeforeRunning();
				}

				Service.RequestHelp objRequestHelp = new Service.RequestHelp();
				string strSendDirectory = string.Empty;
				Service.RequestHelp.ERROR_TYPE objRet = Service.RequestHelp.ERROR_TYPE.UNKNOWN;
				try
				{
					objRet = objRequestHelp.IsExistMailApp();
					if (objRet != Service.RequestHelp.ERROR_TYPE.SUCCEED)
					{
						ShowMessageAfterRunning(objRet);
						return;
					}

					var directory = DataStoreServiceUtil.GetRequestHelpDirectory(MvvmCross.Platform.Mvx.Resolve<IDataStoreService>());
					if (directory == null)
					{
						ShowMessageAfterRunning(Service.RequestHelp.ERROR_TYPE.UNKNOWN);
						return;
					}
					strSendDirectory = directory.Path;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}

				if (objRet != Service.RequestHelp.ERROR_TYPE.SUCCEED)
				{
					ShowMessageAfterRunning(objRet);
					return;
				}

				// データの取得
				string strSendFile = strSendDirectory + "\\Mail.txt";

				// The dispatcher is captured on the calling thread, so Dismiss is marshalled back
				// to it from the background task.
				Dispatcher objDispatcher = Dispatcher.CurrentDispatcher;
				var objIndicatorDialogService = new CircleIndicatorDialogService();
				Task.Run(async () =>
				   {
					   objRet = await ConstructDataFileAsync(parameter, objRequestHelp, strSendFile).ConfigureAwait(false);
					   await objDispatcher.BeginInvoke(() => { objIndicatorDialogService.Dismiss(); });
				   });
				objIndicatorDialogService.Show(displayStringService.GetString("MON_REQUESTHELP_CONNECTING"), WindowStartupLocation.CenterScreen);

				if (objRet != Service.RequestHelp.ERROR_TYPE.SUCCEED)
				{
					// A failed build removes any partial file and re-enables the email button.
					File.Delete(strSendFile);
					ShowMessageAfterRunning(objRet);
					if (objViewModel != null)
					{
						objViewModel.EnableEmailButton = true;
					}
					return;
				}

				// メッセージUIモジュール起動

				string strIniPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Rendatix\\StatusMonitorSettings.ini";
				try
				{
					objRet = objRequestHelp.SendMail(strSendFile, strIniPath);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}
				finally
				{
					// The file is deleted and the button re-enabled whether SendMail succeeds,
					// fails or throws.
					File.Delete(strSendFile);
					if (objViewModel != null)
					{
						objViewModel.EnableEmailButton = true;
					}
				}

				if (objRet != Service.RequestHelp.ERROR_TYPE.SUCCEED)
				{
					ShowMessageAfterRunning(objRet);
					GC.Collect();
					GC.WaitForPendingFinalizers();
					return;
				}
				//リクエスト完了のメッセージダイアログを表示

				ShowMessageAfterRunning(objRet);
				GC.Collect();
				GC.WaitForPendingFinalizers();

				return;
			}

			private void ShowMessageBeforeRunning()
			{
				String strTitle = displayStringService.GetString("MON_REQUESTHELP_INFO_TITLE");
				String strMsg = displayStringService.GetString("MON_REQUESTHELP_INFO_MESSAGE");
				RequestHelpDialog dialog = new RequestHelpDialog();
				RequestHelpViewModel vm = new RequestHelpViewModel(strTitle, strMsg, MessageBoxIcon.Information);

				dialog.DataContext = vm;
				dialog.ShowDialog();
			}

			/// <summary>
			/// SUCCEED shows nothing. SEND_MAIL gets the no-mail text, and every other error gets
			/// the device error text, all under the same error title with a warning icon.
			/// </summary>
			private void ShowMessageAfterRunning(Service.RequestHelp.ERROR_TYPE pErrorType)
			{
				if (Service.RequestHelp.ERROR_TYPE.SUCCEED == pErrorType)
					return;

				String strMassage;
				if (Service.RequestHelp.ERROR_TYPE.SEND_MAIL == pErrorType)
					strMassage = displayStringService.GetString("MON_REQUESTHELP_ERROR_NOMAIL");
				else
					strMassage = displayStringService.GetString("MON_REQUESTHELP_ERROR_DEVICE");

				String strTitle = displayStringService.GetString("MON_REQUESTHELP_ERROR_TITLE");


				RequestHelpDialog dialog = new RequestHelpDialog();
				RequestHelpViewModel vm = new RequestHelpViewModel(strTitle, strMassage, MessageBoxIcon.Warning);

				dialog.DataContext = vm;
				dialog.ShowDialog();
			}

			/// <summary>
			/// Returns UNKNOWN without device info or a recent status for its UniqueId. In those
			/// cases the query service is not stopped and the button is not disabled.
			/// </summary>
			private async Task<Service.RequestHelp.ERROR_TYPE> ConstructDataFileAsync(object parameter, Service.RequestHelp pRequestHelp, string pSendFile)
			{
				if (objDeviceInfo == null) { return Service.RequestHelp.ERROR_TYPE.UNKNOWN; }
				var app = Application.Current as App;
				var objRecentStatus = app?.deviceStatusManager.GetRecentDeviceAndStatus(objDeviceInfo.UniqueId);
				if (!objRecentStatus.HasValue || !objRecentStatus.HasValue) return Service.RequestHelp.ERROR_TYPE.UNKNOWN;
				// Polling is stopped while the request runs, and the finally block restarts it
				// even when DoRequestAsync throws.
				app?.queryService.Stop();
				if (objViewModel != null)
				{
					objViewModel.EnableEmailButton = false;
				}
				Service.RequestHelp.ERROR_TYPE objRet = Service.RequestHelp.ERROR_TYPE.UNKNOWN;
				Trace.WriteLine($"Request help progress started for model({objDeviceInfo.ModelName}) of series number {objDeviceInfo.SerialNumber}.");
				try
				{
					objRet = await Task.Run(async () => await pRequestHelp.DoRequestAsync(objDeviceInfo, objRecentStatus.Value.Item2, pSendFile)).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					// An exception leaves the result as UNKNOWN, which the caller reports as a
					// device error.
					Trace.WriteLine(ex);
				}
				finally
				{
					Trace.WriteLine($"Request help progress finished for model({objDeviceInfo.ModelName}) of series number {objDeviceInfo.SerialNumber}.");
					app?.queryService.Start();
				}

				return objRet;
			}

			/// <summary>
			/// Resolved once per command instance and used for every dialog string it shows.
			/// </summary>
			private Elravo.UI.Core.Services.IDisplayStringService displayStringService = MvvmCross.Platform.Mvx.Resolve<Elravo.UI.Core.Services.IDisplayStringService>();
			// constructor
			public RequestHelpCommand(DeviceInfoCapability pDeviceInfo, DeviceStatusNotifyViewModel pViewModel)
			{
				// Either argument may be null. A null device makes Execute show the info dialog,
				// and the data file build then returns UNKNOWN.
				objDeviceInfo = pDeviceInfo;
				objViewModel = pViewModel;

			}
		}
	}
}
