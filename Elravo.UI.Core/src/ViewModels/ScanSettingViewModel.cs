/*
 * Backs the scan settings page. When the view loads, it fills a parameters panel from the current
 * device's stored scan parameters. Closing the page, going back or navigating elsewhere writes
 * them back to the device context. Running the execute command saves the panel's parameters and
 * starts a background task. That task waits for the device, may confirm non-separation mode when
 * the ADF is jammed, and calls the scan function with callbacks for status, pages, continuous-scan
 * waits and next-page prompts. While a two-in-one or manual continuous prompt is shown, the task
 * blocks on an AutoResetEvent until a dialog listener method sets the user's choice and signals
 * it. The final result is routed on the main thread, either to the scan-after page through the
 * shared navigation store or to error dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using MvvmCross.Platform;
using Elravo.UI.Core.ValueObjects;
using JalveVikUtil = Elravo.UI.Core.Log.JalveVikUtil;

namespace Elravo.UI.Core.ViewModels
{
	public class ScanSettingViewModel : MvxViewModel, IProgressDialogListener, IMessageDialogListener, IConfirmNonSeparationModeDialogListener
	{
		#region Private

		private INavigationService navigationService;
		private IProgressDialogService progressDialogService;
		private IDataStoreService dataStoreService;
		private ErrorDialogManager errorDialogManager;
		private IErrorMessageService errorMessageService;
		private IDisplayStringService displayStringService;
		private IMessageDialogService messageDialogService;
		private IBitmapService bitmapService;

		private ScanFunction _scanFunc;
		private DeviceInfoCapability deviceInfo;
		private ContinuousScanningService continuousScanningService;
		/// <summary>
		/// Reset at the start of every scan and set by CancelSelected or FinishSelected. While it
		/// is true, ShowScanError and ShowCapabilityError do nothing, and a scan whose readiness
		/// wait succeeds afterwards is not started.
		/// </summary>
		private bool userCanceled;
		/// <summary>
		/// Set by ScanSelected or ScanCancelSelected from the non-separation confirmation dialog.
		/// The background scan task reads it right after posting that dialog.
		/// </summary>
		private bool ignoreNonSeparationMode;
		private IConfirmNonSeparationModeDialogService confirmNonSeparationModeDialogService;
		/// <summary>
		/// The user's choice at a next-page prompt: true means scan another page, false means
		/// finish. It is written before UIReturn is signalled, so the waiting thread reads the
		/// matching value.
		/// </summary>
		private bool UIReturnResult;

		/// <summary>
		/// Shared store that carries scanned images to the scan-after page. StartScan clears its
		/// collection and the result handlers refill it before navigating.
		/// </summary>
		private NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();
		/// <summary>
		/// Starts unsignalled. Each Set from NextScanTwoinoneSelected or FinishTwoinoneSelected
		/// releases one WaitOne in the next-page prompt helpers.
		/// </summary>
		private readonly AutoResetEvent UIReturn = new AutoResetEvent(false);

		#endregion Private


		#region Properties

        /// <summary>
        /// FunctionExecutionPanel ViewModel
        /// </summary>
        public FunctionExecutionPanelViewModel FunctionExecutionPanelViewModel { get; private set; }

        /// <summary>
        /// ScanParametersPanel ViewModel
        /// </summary>
		public ScanParametersPanelViewModel ScanParametersPanelViewModel { get; set; }

        /// <summary>
        /// GettingDeviceCapability
        /// </summary>
		private bool gettingDeviceInformation;
		/// <summary>
		/// True while the loading cover is shown. The setter acts only on a real change; it then
		/// raises the change notification and disables the execute button through
		/// UpdateCanScanAfterNavigation.
		/// </summary>
		public bool GettingDeviceInformation
		{
			get
			{
				return gettingDeviceInformation;
			}
			set
			{
				if (gettingDeviceInformation != value)
				{
					gettingDeviceInformation = value;
					RaisePropertyChanged(() => GettingDeviceInformation);
					UpdateCanScanAfterNavigation();
				}
			}
		}

		#endregion Properties


		#region Command

        /// <summary>
        /// ViewLoaded
        /// </summary>
		private ElravoMvxCommand viewLoadedCommand;
		public ElravoMvxCommand ViewLoadedCommand
		{
			get
			{
				// Created on first access and reused afterwards, so bindings always see the same
				// command instance.
				return viewLoadedCommand ?? (viewLoadedCommand = new ElravoMvxCommand(OnViewLoadedCommand));
			}
		}

        /// <summary>
        /// ScanAfterNavigation
        /// </summary>
		private ElravoMvxCommand scanAfterNavigationCommand;
		public ElravoMvxCommand ScanAfterNavigationCommand
		{
			get
			{
				// The command writes a trace log entry before running the scan flow, so every
				// press is logged, including presses that end at the validation dialog.
				return scanAfterNavigationCommand ?? (scanAfterNavigationCommand = new ElravoMvxCommand(async () =>
				{
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

					await ScanAfterNavigationExecute();
				}));
			}
		}

		#endregion Command


		#region Public

		public ScanSettingViewModel(DeviceInfoCapability deviceInfo, DeviceStatusViewModel deviceStatus)
		{
			//Initialize Services
			navigationService = Mvx.Resolve<INavigationService>();
			progressDialogService = Mvx.Resolve<IProgressDialogService>();
			dataStoreService = Mvx.Resolve<IDataStoreService>();
			errorMessageService = Mvx.Resolve<IErrorMessageService>();
			displayStringService = Mvx.Resolve<IDisplayStringService>();
			messageDialogService = Mvx.Resolve<IMessageDialogService>();
			bitmapService = Mvx.Resolve<IBitmapService>();

			//Initialize Device Info
			this.deviceInfo = deviceInfo;

			// Initialize ErrorDialogManager
			errorDialogManager = new ErrorDialogManager();

			// FunctionExecutionPanelViewModel is built below before anything sets
			// GettingDeviceInformation, because that setter writes to the panel's
			// ExecutionIsEnabled.
			continuousScanningService = new ContinuousScanningService();

			// The scan function, the shared image collection and the parameters panel are also set
			// up in this constructor. The panel gets no values until OnViewLoadedCommand calls
			// Initialize.
			confirmNonSeparationModeDialogService = Mvx.Resolve<IConfirmNonSeparationModeDialogService>();

			// Initialie FunctionExecutionPanelViewModel
			FunctionExecutionPanelViewModel = new FunctionExecutionPanelViewModel(ScanAfterNavigationCommand, displayStringService.GetString("SCN_SCAN_FUNCTION"), false);
       
			// Initialize CurrentScanFunction
			_scanFunc = ApplicationService.Instance.DeviceManager.CurrentDevice.GetScanFunction();

			// Initialize scanImageCollection
			InitializeScanImageCollection();

			// Create ScanParamsPanelviewmodel
			ScanParametersPanelViewModel = new ScanParametersPanelViewModel(this.deviceInfo, false, ScanParametersPanelViewModel.ScanSettingMode.Normal);
		}

		/// <summary>
		///  set on CloseFunction
		/// </summary>
		private void AddSaveCurrentScanSettingProcess()
		{
			// Subscribed on every view load. OnCloseView removes all three handlers, so the first
			// close, back or navigate event saves the settings exactly once.
			ApplicationService.Instance.OnCloseFunction += OnCloseView;
			ApplicationService.Instance.OnNavigateBackFunction += OnCloseView;
			ApplicationService.Instance.OnNavigateFunction += OnNavigateView;
		}

		/// <summary>
		///  Remove on CloseFunction
		/// </summary>
		private void RemoveSaveCurrentScanSettingProcess()
		{
			ApplicationService.Instance.OnCloseFunction -= OnCloseView;
			ApplicationService.Instance.OnNavigateBackFunction -= OnCloseView;
			ApplicationService.Instance.OnNavigateFunction -= OnNavigateView;
		}

		/// <summary>
		///  When a page is closed, save current setting value
		/// </summary>
		private void OnCloseView()
		{
			// GetScanParamsWithPreset may return null, and SaveScanParamsWithPreset then stores
			// nothing. The Wait blocks until the device context update finishes; the only await
			// inside uses ConfigureAwait(false), so its continuation does not need this thread's
			// context.
			var scanParams = this.ScanParametersPanelViewModel.GetScanParamsWithPreset();
			this.SaveScanParamsWithPreset(scanParams).Wait();
			this.RemoveSaveCurrentScanSettingProcess();
		}

		/// <summary>
		///  When a page is transitioned, save current setting value
		/// </summary>
		private void OnNavigateView(Pages nextPage)
		{
			// Any page change saves the settings in the same way as closing, whatever the target
			// page is.
			this.OnCloseView();
		}

		/// <summary>
		/// View loaded
		/// </summary>
		private void OnViewLoadedCommand()
		{
			// Overwrite save process on setting transition
			AddSaveCurrentScanSettingProcess();

			// Update Loading cover information
			GettingDeviceInformation = true;

			// With no scan capability, the method returns while GettingDeviceInformation is still
			// true. The execute button stays disabled and the panel is never initialized.
			if (ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability == null)
			{
				// Display error for no information
				ShowCapabilityError(ElravoCoreErrorCode.CAP_ERROR_GETTING_CAPABILITY_FOR_SCAN_CANNOT_RETRIEVE);
				return;
			}

			// Update Loading cover information
			GettingDeviceInformation = false;

			// Initialize current capability value
			ScanParametersPanelViewModel.Initialize(
				ApplicationService.Instance.DeviceManager.CurrentDevice.ScanParam,
				ApplicationService.Instance.DeviceManager.CurrentDevice.PresetPhotoScanParam,
				ApplicationService.Instance.DeviceManager.CurrentDevice.PresetDocumentScanParam,
				ApplicationService.Instance.DeviceManager.CurrentDevice.PresetSettingType
			);
		}

        /// <summary>
        /// Save current DeviceContext ScanParams with current selected preset
        /// </summary>
		private async Task SaveScanParamsWithPreset(ScanParamsWithPreset scanParams)
		{
			// A null argument leaves the device context untouched and makes no update call.
			if (scanParams == null)
			{
				return;
			}

			var dc = ApplicationService.Instance.DeviceManager.CurrentDevice;
			dc.ScanParam = scanParams.CurrentScanParam;

			// The stored photo and document preset parameters are replaced only when a preset is
			// selected. With PresetSettingType.NULL the earlier preset values are kept, but the
			// current parameters and the preset type are still written.
			if (ScanParametersPanelViewModel.SelectedPreset.PresetSettingType != PresetSettingType.NULL)
			{
				dc.PresetPhotoScanParam = scanParams.PhotoPresetScanParam;
				dc.PresetDocumentScanParam = scanParams.DocumentPresetScanParam;
			}

			dc.PresetSettingType = scanParams.CurrentPresetSettingType;

			await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(dc).ConfigureAwait(false);
		}

        /// <summary>
        /// ScanAfterNavigation
        /// </summary>
		private async Task ScanAfterNavigationExecute()
		{
			// Allow To Continue from ScanResult Page
			ScanResultViewModel.IsAllowedToContinue = true;

			// Invalid settings that must be adjusted stop the scan until the user confirms.
			// Pressing the execution button applies the UI display settings and scans, and cancel
			// does nothing. MessageDialogButtonSelected dismisses the dialog before running either
			// action.
			if (ScanParametersPanelViewModel.Validity.ShouldForceUpdate)
			{
				// Define OkAction
				Action okAction = async () =>
				{
					ScanParametersPanelViewModel.UpdateCurrentUIScanDisplaySetting();
					await StartScan();
				};

				// Define Buttons
				var buttons = new List<MessageDialogButton>();
				buttons.Add(new MessageDialogButton()
				{
					Title = displayStringService.GetString("SCN_SCAN_FUNCTION"),
					PressedAction = () => okAction(),
					Type = MessageDialogButtonType.Execution
				});
				buttons.Add(new MessageDialogButton()
				{
					Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
					PressedAction = () => { }
				});

				// Show MsgBox
				messageDialogService.Show(
					listener: this,
					type: MessageDialogType.Question,
					title: displayStringService.GetString("SCN_SETTING_VALIDATION_TITLE"),
					message: ScanParametersPanelViewModel.Validity.TotalMessage,
					buttons: buttons
				);
			}
			else
			{
				ScanParametersPanelViewModel.UpdateCurrentUIScanDisplaySetting();
				await StartScan();
			}
		}

		/// <summary>
		/// update CanScanAfterNavigation when  GettingDeviceInformation value changed
		/// </summary>
		private void UpdateCanScanAfterNavigation()
		{
			// Scanning is possible only while no device information is loading.
			FunctionExecutionPanelViewModel.ExecutionIsEnabled = !GettingDeviceInformation;
		}

        /// <summary>
        /// Start scan
        /// </summary>
		private async Task StartScan()
		{
			// Reset ignoreNonSeparationMode flag
			ignoreNonSeparationMode = false;

			// Reset navigationDataStore.ScanImageCollection
			navigationDataStore.ScanImageCollection.Clear();

			// Save Scan Params with Preset
			var scanParamsWithPreset = ScanParametersPanelViewModel.GetScanParamsWithPreset();
			// The scan runs on a copy built from the current parameters. Later edits in the panel
			// therefore do not reach this scan.
			var scanParam = ScanParam.CreateBuilder(scanParamsWithPreset.CurrentScanParam).Build();

			// The settings are persisted before the device is contacted, so a failed scan still
			// keeps what the user chose.
			await SaveScanParamsWithPreset(scanParamsWithPreset);

			// Reset UserCanceled status
			userCanceled = false;

			// Not awaited. StartScan returns once the progress dialog is shown, and every UI
			// update from the task below is posted with InvokeOnMainThread.
			Task.Run(async () =>
			{
				// Wait until device is ready
				var caps = await _scanFunc.WaitForReadyAsync();
				// A null or failed readiness result shows a capability error. When the result is
				// null, CAP_ERROR_GETTING_CAPABILITY_FOR_SCAN_CANNOT_RETRIEVE is used as the error
				// code.
				if (caps == null || caps.Succeed == false)
				{
					// show error dialog
					InvokeOnMainThread(() =>
					{
						var errorCode = caps?.ErrorInfo.ElravoCoreErrorCode ?? ElravoCoreErrorCode.CAP_ERROR_GETTING_CAPABILITY_FOR_SCAN_CANNOT_RETRIEVE;
						ShowCapabilityError(errorCode);
						progressDialogService.Dismiss();
					});
				}
				else if (userCanceled)
				{
					this.InvokeOnMainThread(() => this.progressDialogService.Dismiss());
				}
				else
				{
					// Display of application service setting dialog if user fills the following conditions
					// 1.ADS4
					// 2.The condition that is "Don't show this message again" is OFF
					if (Mvx.Resolve<IDeviceTableService>().IsADS4(this.deviceInfo.HasModelName ? this.deviceInfo.ModelName : string.Empty)
					 && new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>()).AppSetting.ShouldShowConfirmNonSeparationModeDialog)
					{
						// Get document status
                        ScanProvider.ScanAdfState adfStatus = await _scanFunc.CheckDocument(ScanPaperSource.PAPERSOURCE_ADF);

						// Only a jammed ADF leads to the confirmation dialog. After the show
						// request is posted, the scan continues only if ignoreNonSeparationMode is
						// already true; otherwise the progress dialog is closed and the task ends.
						if (adfStatus == ScanProvider.ScanAdfState.Jam)
						{
							// Display of Confirm Non-separation mode dialog
							InvokeOnMainThread(() => { this.confirmNonSeparationModeDialogService.Show(this); });

							if (this.ignoreNonSeparationMode == false)
							{
								// Close progress dialog
								InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });

								// Exit
								return;
							}
						}

						// Reset the flag
						ignoreNonSeparationMode = false;
					}

					var scannedImage = new List<ScanImage>();
					var blankPageIndices = new List<int>();
					// BlankPageCount is static on ScanResultViewModel, so it is reset here and
					// then tracks blankPageIndices as pages arrive.
					ScanResultViewModel.BlankPageCount = 0;

					var twoInOneBlankPageIndices = new List<int>();

					// Start scanning

					// about cancel canceled <-> succeed
					var elravoErrorCode = ElravoCoreErrorCode.SUCCEED;

					// Each flag is set the first time its prompt is shown in this scan. From then
					// on, a DEV_ERROR_NO_DOCUMENT report leads to the prompt again instead of only
					// an error.
					var shouldDisplay2in1NextScanDailog = false;
					var shouldDisplayManualContinousScanDialog = false;

					// The callbacks come in this order: status, page result, continuous-scan wait,
					// page progress, two-in-one next page, manual continuous next page.
					// scannedImage.Count is evaluated here, before any page, so it passes 0.
					var scanResult = await _scanFunc.Execute(scanParam,
						delegate(BaseFuncStatus status)
						{
							//Error Code Handling.
							if (status.State != BaseFuncState.Processing)
							{
								// Keeps the last non-processing status code. The two next-page
								// callbacks switch on it, and the final result overwrites it after
								// Execute returns.
								elravoErrorCode = status.ErrorInfo.ElravoCoreErrorCode;
							}
						},
						delegate(ScanCallbackResult progress)
						{
							// Page indices are 1-based, which ScanImage and the later filters rely
							// on. For example, blank pages 2 and 4 give BlankPageCount 2.
							if (progress.IsBlankPage)
							{
								blankPageIndices.Add(progress.PageIndex);
								ScanResultViewModel.BlankPageCount = blankPageIndices.Count;
							}

							//Duplex = Off or Plastic Card = On or  2 in 1 = On then don't generate pair image. 
							var existsFacedown = (scanParam.Duplex != Duplex.SIMPLEX);
							if ((scanParam.ScanAdvancedSettings.PlasticCardFlag)
							 || (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag)
							)
							{
								existsFacedown = false;
							}

							// ScanParameter Completion1To2 is backed up uselessly.
							var existsCompletion1To2 = scanParam.ScanAdvancedSettings.Completion1To2;
							// The file of each non-blank page is inverted in place when
							// black-and-white inversion is requested. Blank pages are left as they
							// are.
							if ((!progress.IsBlankPage)
							 && (scanParam.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE)
							 && (scanParam.ScanAdvancedSettings.BlackWhiteInversion == true)
							)
							{
								bitmapService.InvertBlackAndWhite(progress.ImagePath);
							}

                            // add imagepath to ScanImage List
                            scannedImage.Add(new ScanImage(progress.ImagePath, progress.PageIndex - 1, progress.IsBlankPage, existsFacedown, _scanFunc.ScanCapability?.AdvancedFunctionsList?.Contains(ScanAdvancedFunction.LongPaper) ?? false, this.deviceInfo, progress.ImageColorDepth, false, null, existsCompletion1To2));

							// Each ScanImage above stores a 0-based index, and its long-paper flag
							// is false when the capability or its function list is missing. The
							// page counter is not updated for the remaining page of a two-in-one
							// pair.
							if (!progress.IsTwoinoneRestPage)
							{
								InvokeOnMainThread(delegate
								{
									progressDialogService.SetNormalScanMode();
									progressDialogService.UpdateSubMessage(string.Format(displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), scannedImage.Count));
								});
							}
						},
						delegate(ushort remainingWaitTime)
						{
							// Continuous scanning is waiting for paper. The dialog shows the
							// remaining time, formatted by ContinuousScanningService.
							InvokeOnMainThread(() =>
							{
								progressDialogService.SetContinuousScanMode();
								progressDialogService.UpdateMessage(displayStringService.GetString("SCN_CONTINUOUS_SCANNING_MESSAGE"));
								progressDialogService.UpdateSubMessage(displayStringService.GetString("SCN_CONTINUOUS_SCANNING_SUBMESSAGE") + "\n" + displayStringService.GetString("SCN_CONTINUOUS_SCANNING_TIMEREMAINING") + " " + continuousScanningService.GetRemainingTimeForDisplay(remainingWaitTime, displayStringService));
							});
						},
						scannedImage.Count,
						delegate(ScanCallbackPageProgress scanProgress)
						{
							// Progress 0 marks a new page starting, so the counter shows the
							// number of the page being scanned, which is the stored count plus
							// one.
							if (scanProgress.Progress == 0)
							{
								InvokeOnMainThread(delegate
								{
									progressDialogService.SetNormalScanMode();
									progressDialogService.UpdateSubMessage(string.Format(displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), scannedImage.Count + 1));
									
								});
							}
						},
						delegate(int count, bool isMergeError, List<int> bi)
						{
							// If the error is generated by the initial process, it will not execute.
							if (isMergeError)
							{
								// A merge error returns false without any prompt. The return value
								// is the user's choice, and false whenever no prompt is shown.
								return false;
							}

							// These blank indices decide later whether an empty two-in-one result
							// shows the inappropriate-document error.
							twoInOneBlankPageIndices.AddRange(bi);
							
							switch (elravoErrorCode)
							{
								case ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT:
									InvokeOnMainThread(() =>
									{
										this.ShowScanError(ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT);
									});

									// DEV_ERROR_NO_DOCUMENT always shows the scan error. It
									// prompts for the next page only when an earlier prompt was
									// already shown in this scan.
									if (shouldDisplay2in1NextScanDailog == false)
									{
										// display nothing;
										return false;
									}

									// display next scan dialog in while two in one
									return displayNextScanDialog(scannedImage);
								// When the ADF was not triggered, the prompt is always shown,
								// which also sets shouldDisplay2in1NextScanDailog.
								case ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT_SUPPLIED_FROM_ADF_AND_ADF_NOT_TRIGGERED:
									return displayNextScanDialog(scannedImage);
								default:
									break;
							}
							return false;
						},
						delegate(List<int> bi)
						{
							// Same rules as the two-in-one callback, using the manual continuous
							// prompt and its own flag.
							switch (elravoErrorCode)
							{
								case ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT:
									InvokeOnMainThread(() =>
									{
										this.ShowScanError(ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT);
									});

									if (shouldDisplayManualContinousScanDialog == false)
									{
										// display nothing;
										return false;
									}

									// display next scan dialog in while manual continuous scanning
									return displayManualContinuousScanDialog(scannedImage);
								case ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT_SUPPLIED_FROM_ADF_AND_ADF_NOT_TRIGGERED:
									return displayManualContinuousScanDialog(scannedImage);
								default:
									break;
							}

							return false;
						},
						false);

					// Get Result
					var elravoErrorInfo = scanResult.ErrorInfo;

					// The final result code replaces whatever the status callback stored, and all
					// handling below uses it.
					elravoErrorCode = elravoErrorInfo.ElravoCoreErrorCode;

					// Runs on the background task, so it delays the result handling and not the
					// UI.
					WaitIfNeeded(elravoErrorCode);

					// The progress dialog is closed first, then the code decides between the
					// result page and an error. The error log upload at the end of this block runs
					// for every code.
					InvokeOnMainThread(delegate
					{
						progressDialogService.Dismiss();

						// Display error messages
						switch (elravoErrorCode)
						{
							// Any returned image goes through the normal result path. An empty
							// result shows the inappropriate-document error only for two-in-one
							// with blank pages, or manual continuous scanning with blank pages;
							// otherwise nothing is shown.
							case ElravoCoreErrorCode.DEV_WARNING_MULTIPLE_DOCUMENTS_SUPPLIED_FROM_ADF:
							case ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT_SUPPLIED_FROM_ADF_AND_ADF_NOT_TRIGGERED:
								// Save to the ScanResult at normal terminal.
								if ((scanResult.ImagePathList.Count > 0))
								{
									
									saveForNormalResult(scanResult, blankPageIndices, scannedImage);
								}
								else if (((scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag) && (0 != twoInOneBlankPageIndices.Count))
								      || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto && (0 != blankPageIndices.Count)))
								{
									//At 2in1 or manual,if has blankページ,then dialog of document is not appropriate display.when else,the dialog on scanning screen is displayed.
									ShowScanError(ElravoCoreErrorCode.BFR_ERROR_SCANED_DOCUMENT_IS_INAPPROPRIATE);
								}
								break;
							case ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT:
								// In two-in-one or manual continuous mode, running out of
								// documents is the normal way to end, so the pages are kept. In
								// other modes it is an error.
								if (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
								{
									saveForNormalResult(scanResult, blankPageIndices, scannedImage);

								}
								else
								{
									ShowScanError(elravoErrorCode);
								}
								break;
							case ElravoCoreErrorCode.DEV_AUTHENTICATION_ERROR_FROM_DEVICE:
							case ElravoCoreErrorCode.HTTP_FORBIDDEN:
							case ElravoCoreErrorCode.BFR_ERROR_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER:
								// Without user authentication support, these codes are handled
								// like any other error.
								if (!ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
								{
									saveForNormalError();
									break;
								}
								var userAuthenDialog = Mvx.Resolve<IUserAuthenticationDialogService>();
								// In two-in-one or manual continuous mode with pages already
								// scanned, the error is shown and the non-blank pages are kept,
								// and no authentication dialog appears. The break exits the whole
								// switch.
								if (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
								{
									//when exist scan image,and 2in1 or manual display error msgbox.after pressing the OK button display scanresult display.
									if (scannedImage.Count > 0)
									{
										ShowScanError(elravoErrorCode);

										int index = 1;
										// index counts 1-based positions while Where walks the
										// list. With 3 paths and blank index 2, paths 1 and 3
										// remain.
										var errorImages = new List<string>(scanResult.ImagePathList.Where(img => blankPageIndices.Contains(index++) == false));

										if (errorImages.Count > 0)
										{
											var logInfo = JalveVikUtil.CreateScanDictionary(deviceInfo, ScanParametersPanelViewModel.CurrentUIScanSetting, JalveVikConstant.Function.FunctionType.OffLine);

											logInfo.Add(JalveVikConstant.Scan.Count, scanResult.ImagePathList.Count.ToString());

											LogOutput.LogWriteAsync(logInfo);

											UpdateScanUsage();
											navigationDataStore.ScanImageCollection.AddRange(scannedImage);
											navigationService.MoveTo(Pages.ScanAfter);
										}
										break;
									}
								}
								// The authentication dialog gets a callback that runs the whole
								// StartScan again, which saves the parameters and resets the
								// cancel state once more.
								userAuthenDialog.Show(ApplicationService.Instance.DeviceManager.CurrentDevice, elravoErrorCode, async () =>
								{
									await StartScan();
                                });
								break;
							case ElravoCoreErrorCode.HTTP_METHOD_NOT_ALLOWED:
								// With authentication support, the stored temporary and saved
								// credentials are cleared first. Both branches then take the
								// normal error path.
								if (ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
								{
									UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
									UserAuthenticationInfoUtil.ClearUserAuthenticationInfo();
									saveForNormalError();
								}
								else
								{
									saveForNormalError();
								}
								break;
							default:
								saveForNormalError();
								break;
						}

						// Upload error log if error code is remote or remote admin device.
						ErrorLogInformation.UploadErrorLogIfNeeded(deviceInfo, elravoErrorCode);
					});

					// Show the dialog for the next page of two in one scanning and wait for the user's choice
					bool displayNextScanDialog(List<ScanImage> scanImages)
					{
						// Switches the progress dialog to the prompt and blocks the calling thread
						// on UIReturn. It returns UIReturnResult, set by NextScanTwoinoneSelected
						// (true) or FinishTwoinoneSelected (false).
						shouldDisplay2in1NextScanDailog = true;

						InvokeOnMainThread(() =>
						{
							progressDialogService.SetTwoinoneScanMode();
							progressDialogService.UpdateMessage(displayStringService.GetString("SCN_2IN1_SCANNING_MESSAGE"));
							progressDialogService.UpdateSubMessage("");
						});

						UIReturn.WaitOne();

						if (UIReturnResult)
						{
							InvokeOnMainThread(() =>
							{
								// Only a continue choice restores the scanning message and the
								// next page number.
								progressDialogService.SetNormalScanMode();
								progressDialogService.UpdateMessage(displayStringService.GetString("SCN_SCANNING_MESSAGE"));
								progressDialogService.UpdateSubMessage(string.Format(displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), scanImages.Count + 1));
							});
						}

						return UIReturnResult;
					}

					// Show the dialog for the next page of manual continuous scanning and wait for the user's choice
					bool displayManualContinuousScanDialog(List<ScanImage> scanImages)
					{
						// Shares UIReturn and UIReturnResult with the two-in-one prompt, and uses
						// the same dialog mode with a different message.
						shouldDisplayManualContinousScanDialog = true;

						InvokeOnMainThread(() =>
						{
							progressDialogService.SetTwoinoneScanMode();
							progressDialogService.UpdateMessage(displayStringService.GetString("SCN_CONTINUOUS_SCAN_USE_MANUAL_TITLE") + "\r\n" + displayStringService.GetString("SCN_SET_NEXT_PAGE_MESSAGE"));
							progressDialogService.UpdateSubMessage("");
						});

						UIReturn.WaitOne();

						if (UIReturnResult)
						{
							InvokeOnMainThread(() =>
							{
								progressDialogService.SetNormalScanMode();
								progressDialogService.UpdateMessage(displayStringService.GetString("SCN_SCANNING_MESSAGE"));
								progressDialogService.UpdateSubMessage(string.Format(displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), scanImages.Count + 1));
							});
						}

						return UIReturnResult;
					}

					// Save the scanned images and move to the scan result page
					void saveForNormalResult(ScanResult result, List<int> blankIndices, List<ScanImage> images)
					{
						// Keeps the pages whose 1-based position is not a blank index. If at least
						// one remains, the scan is logged, the usage count is raised and all
						// images, blank ones included, go to the scan-after page.
						int index = 1;
						var validImages = new List<string>(result.ImagePathList.Where(img => blankIndices.Contains(index++) == false));

						if (validImages.Count > 0)
						{
							var logInfo = JalveVikUtil.CreateScanDictionary(deviceInfo, ScanParametersPanelViewModel.CurrentUIScanSetting, JalveVikConstant.Function.FunctionType.OffLine);

							logInfo.Add(JalveVikConstant.Scan.Count, result.ImagePathList.Count.ToString());

							LogOutput.LogWriteAsync(logInfo);

							UpdateScanUsage();
							navigationDataStore.ScanImageCollection.AddRange(images);
							navigationService.MoveTo(Pages.ScanAfter);
							return;
						}

						// No non-blank page remains. The error is shown only if the scan
						// completed, or if manual continuous scanning saw blank pages. For
						// example, two pages that are both blank in a completed scan show the
						// inappropriate-document error.
						if (scanResult.State == BaseFuncState.Complete
						 || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto && blankPageIndices.Count != 0))
						{
							ShowScanError(ElravoCoreErrorCode.BFR_ERROR_SCANED_DOCUMENT_IS_INAPPROPRIATE);
						}
					}

					// Show the scan error and keep the pages scanned so far in 2in1 or manual mode
					void saveForNormalError()
					{
						// The error is shown first, unless the user cancelled. In two-in-one or
						// manual continuous mode, pages with content are still passed to the
						// scan-after page.
						ShowScanError(elravoErrorCode);

						if (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
						{
							if (scanResult.ImagePathList.Count > 0)
							{
								int index = 1;
								var validImages = new List<string>(scanResult.ImagePathList.Where(img => blankPageIndices.Contains(index++) == false));

								if (validImages.Count > 0)
								{
									var logInfo = JalveVikUtil.CreateScanDictionary(deviceInfo, ScanParametersPanelViewModel.CurrentUIScanSetting, JalveVikConstant.Function.FunctionType.OffLine);

									logInfo.Add(JalveVikConstant.Scan.Count, scanResult.ImagePathList.Count.ToString());

									LogOutput.LogWriteAsync(logInfo);

									UpdateScanUsage();
									navigationDataStore.ScanImageCollection.AddRange(scannedImage);
									navigationService.MoveTo(Pages.ScanAfter);
								}
							}
						}

						// For these two authentication failures, an error log upload is requested
						// here as well.
						if (elravoErrorCode == ElravoCoreErrorCode.HTTP_UNAUTHORIZED || elravoErrorCode == ElravoCoreErrorCode.DEV_CONNECT_AUTHENTICATIONN_TO_DEVICE_FAILER)
						{
							ErrorLogInformation.UploadErrorLogIfNeeded(deviceInfo, elravoErrorCode);
						}
					}
				}
			});

			// Display scanning
			progressDialogService.Show(this,
				displayStringService.GetString("SCN_SCANNING_WINDOWTITLE"),
				displayStringService.GetString("APP_CANCEL_FUNCTION"),
				displayStringService.GetString("SCN_SCANNING_MESSAGE"),
				string.Format(displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), "1"),
				true,
				displayStringService.GetString("APP_FINISH_FUNCTION"),
				displayStringService.GetString("CPY_CONTINUE_FUNCTION"),
				displayStringService.GetString("APP_FINISH_FUNCTION")
			);
		}

		/// <summary>
		///  Execute wait if necessary.
		/// </summary>
		/// <param name="elravoErrorCode"></param>
		private void WaitIfNeeded(ElravoCoreErrorCode elravoErrorCode)
		{
			const int timeOut = 500;

			// Only the ADF-not-triggered result waits, for 500 milliseconds. Other codes go
			// straight to the result handling.
			if (elravoErrorCode == ElravoCoreErrorCode.DEV_ERROR_NO_DOCUMENT_SUPPLIED_FROM_ADF_AND_ADF_NOT_TRIGGERED)
			{
				// Wait some times to complete invoke() method. no more than 0.5 seconds wait.
				Task.Delay(timeOut).Wait();
			}
		}

		/// <summary>
		/// Update the count of ScanUsage count.
		/// </summary>
		private void UpdateScanUsage()
		{
			// Loads the settings, raises the count by one and saves them straight away, once for
			// each scan that reaches the result page.
			var setting = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
			setting.AppSetting.ScanUsageCount++;
			setting.Save();
		}

        /// <summary>
        /// Show scan error dialog
        /// </summary>
		private void ShowScanError(ElravoCoreErrorCode errorCode)
		{
			// After a cancel or finish, scan errors are not shown.
			if (userCanceled)
			{
				// show no error dialog(nothing)
				return;
			}

			ScanResultViewModel.ShowScanError(errorCode, deviceInfo);
		}

        /// <summary>
        /// Show capability error dialog
        /// </summary>
		private void ShowCapabilityError(ElravoCoreErrorCode errorCode)
		{
			if (userCanceled)
			{
				// show no error dialog(nothing)
				return;
			}

			// Turns the code into device-specific message info before the manager shows it. Like
			// scan errors, it is suppressed after a cancel.
			var errorInfo = errorMessageService.GetScanCapabilityErrorInfo(errorCode, deviceInfo);
			errorDialogManager.ShowError(errorInfo);
		}

        /// <summary>
        /// Create ScanProviderParam
        /// </summary>
		private ScanProviderParam CreateScanProviderParam(ScanParam scanParam)
		{
			// Create file transfer setting(only use for pc)
			var tempDirectory = DataStoreServiceUtil.GetScanDirectory(dataStoreService).Path;

			// Files go to the scan directory from the data store, named from the base name "tmp".
			const string BaseFileName = "tmp";
			var fileTransferSetting = CreateFileTransferSetting(BaseFileName, tempDirectory);

			// Create ScanProviderParam
			var scanProviderParam = ScanProviderParam.CreateBuilder();
			scanProviderParam.SetScanParam(scanParam);
			// The same directory serves as the cache folder and as the transfer save folder.
			scanProviderParam.SetCacheDir(tempDirectory);  // No need when execute save, but sets it as backup.
			scanProviderParam.SetFileTransferSetting(fileTransferSetting);
			return scanProviderParam.Build();
		}

        /// <summary>
        /// Create ScanFileTransferSetting
        /// </summary>
		private ScanFileTransferSetting CreateFileTransferSetting(string baseFileName, string saveDirectory)
		{
			// The base file name and the save folder are the only settings this builder gets.
			var builder = ScanFileTransferSetting.CreateBuilder();
			builder.SetBaseFileName(baseFileName);
			builder.SetSaveFolder(saveDirectory);
			return builder.Build();
		}

        /// <summary>
        /// Initialize scanImageCollection
        /// </summary>
		private void InitializeScanImageCollection()
		{
			// An existing collection is kept, so images passed to another page are not dropped
			// here. StartScan clears it before each scan.
			if (navigationDataStore.ScanImageCollection == null)
			{
				navigationDataStore.ScanImageCollection = new List<ScanImage>();
			}
		}
		#endregion Public

		#region IProgressDialogListener

		/// <summary>
		/// Sets userCanceled before cancelling, so the background task and the error dialogs see
		/// the cancel. The progress dialog stays open, showing a cancelling message, until the task
		/// closes it.
		/// </summary>
		public void CancelSelected()
		{
			// Handle flag of UserCancel
			userCanceled = true;

			// Cancel
			_scanFunc.Cancel();

			InvokeOnMainThread(() =>
			{
				progressDialogService.UpdateMessage(displayStringService.GetString("APP_CANCELING_MESSAGE"));
			});
		}

		#endregion IProgressDialogListener

		#region IMessageDialogListener

		/// <summary>
		/// The dialog is dismissed before the button action runs, so a scan started by the action
		/// opens its progress dialog after this dialog is gone.
		/// </summary>
		public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
		{
			dialogService.Dismiss();
			button.PressedAction();
		}
		#endregion IMessageDialogListener

		/// <summary>
		/// Handling as pressed the Scan to compleate.
		/// </summary>
		public void FinishSelected()
		{
			// Handle flag of UserCancel
			this.userCanceled = true;
			// Cancel
			this._scanFunc.Cancel();
		}

		// Handling of pressed Scan subsequently.
		public void NextScanTwoinoneSelected()
		{
			// The flag must be written before Set, because the released thread reads it right
			// away.
			UIReturnResult = true;
			UIReturn.Set();
		}

		// Handling as pressed the Compleate to 2in1.
		public void FinishTwoinoneSelected()
		{
			// Ends the prompt with false, so the scan function's callback reports that no more
			// pages follow.
			UIReturnResult = false;
			UIReturn.Set();
		}

		// Handling of pressed Scan to confirm Non-separation mode dialog .
		public void ScanSelected()
		{
        
			// Read by the background task after it posts the confirmation dialog. The task
			// continues scanning only if this is true at that point.
			ignoreNonSeparationMode = true;
		}

		// Handling of pressed Exit to confirm Non-separation mode dialog .
		public void ScanCancelSelected()
		{
			// Leaves the flag false, so the jammed-ADF path closes the progress dialog and ends
			// the scan.
			ignoreNonSeparationMode = false;
		}
	}
}
