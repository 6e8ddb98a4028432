/*
 * View model for the scan step of a workflow editor. After its view loads, it checks that the
 * device can scan, builds capability and display settings from the device's scan capability and
 * the navigation data store, and fills ConfiguredParameterCollection with summary rows. The detail
 * dialog opens through ActionSettingCommand only once LoadedCompleted is true. When the dialog
 * calls SettingFinished, the stored ScanParam is validated, the display setting is regenerated and
 * the summary is rebuilt. navigationDataStore is shared state: the load path writes ScanParam and
 * PresetSettingType into it, and the completion path reads them back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
	public class ScanActionPartsViewModel : WorkflowActionPartsBaseViewModel, IScanDetailSettingDialogListener
	{
		/// <summary>
		/// These services are resolved from the Mvx container as the instance is constructed, so
		/// their registrations must exist before this view model is created.
		/// </summary>
		protected readonly IScanDisplaySettingGenerateService scanDisplaySettingGenerateService = Mvx.Resolve<IScanDisplaySettingGenerateService>();
		protected UIScanSettingManageService scanSettingManageService = new UIScanSettingManageService();
		protected IScanDetailSettingDialogService scanDetailSettingDialogService = Mvx.Resolve<IScanDetailSettingDialogService>();

		public UIScanCapability UICapability { get; protected set; }

		public UIScanDisplayCapability UIDisplayCapability { get; protected set; }

		public UIScanDisplaySetting DefaultUIDisplaySetting { get; private set; } = null;

		private UIScanDisplaySetting currentUIDisplaySetting = null;
		/// <summary>
		/// Change notification fires only when a different reference is assigned; assigning the
		/// same instance again does not refresh bindings.
		/// </summary>
		public UIScanDisplaySetting CurrentUIDisplaySetting
		{
			get
			{
				return currentUIDisplaySetting;
			}
			set
			{
				if (currentUIDisplaySetting != value)
				{
					currentUIDisplaySetting = value;
					RaisePropertyChanged(() => CurrentUIDisplaySetting);
				}
			}
		}

		public PresetSettingType CurrentPresetSettingType { get; protected set; }

		public ScanActionPartsViewModel(DeviceContext deviceContext, DisplayObjects.WorkflowMode mode)
			: base(ValueObjects.WorkflowHandling.WorkflowActionType.Scan, deviceContext, mode)
		{
		}

		protected override void ActionSettingCommandExecute()
		{
			// Passing this as the listener routes the dialog's outcome back to SettingFinished or
			// SettingCanceled.
			scanDetailSettingDialogService.Show(this, DeviceContext.DeviceInfoCapability, DeviceContext.ScanCapability, Mode);
		}

		protected override bool ActionSettingCommandCanExecute()
		{
			// Keeps the detail dialog unavailable until OnViewLoaded has prepared UICapability and
			// the display setting it relies on.
			return LoadedCompleted;
		}

		/// <summary>
		/// If the capability check fails, or the mode is not handled, the method leaves before
		/// LoadedCompleted is set, so the setting command stays disabled.
		/// </summary>
		public override async Task OnViewLoaded(DisplayObjects.WorkflowMode mode, bool isReloadOutput = false)
		{
			var result = await PrepareScanCapability();
			if (result != ElravoCoreErrorCode.AppErrorNone)
			{
				return;
			}

			switch (mode)
			{
				case DisplayObjects.WorkflowMode.Default:
				case DisplayObjects.WorkflowMode.Edit:
					{
						CreateDefaultUIScanParameters(ScanMode.Workflow);
						break;
					}

				case DisplayObjects.WorkflowMode.ButtonRegistration:
					{
						CreateDefaultUIScanParameters(ScanMode.ButtonRegistration);
						break;
					}

				default:
					{
						throw new ArgumentException("mode is invalid type.");
					}
			}

			UpdateConfiguredParameterCollection();
			LoadedCompleted = true;
		}

		/// <summary>
		/// Asks the device for availability only when no scan capability is cached; the single
		/// requested function yields the entry at index 0, and a non-null Item2 carries the error
		/// code returned.
		/// </summary>
		private async Task<ElravoCoreErrorCode> PrepareScanCapability()
		{
			//機能チェック。スキャン機能が無い場合はエラーにして帰る
			if (DeviceContext.ScanCapability == null)
			{
				var availability = await DeviceContext.EvaluateFunctionAvailabilityAsync(new List<Function>() { Function.Scan });
				if (availability[0].Item2 != null)
				{
					return availability[0].Item2.ElravoCoreErrorCode;
				}
			}
			return ElravoCoreErrorCode.AppErrorNone;
		}

		protected virtual void CreateDefaultUIScanParameters(ScanMode mode = ScanMode.Workflow)
		{
			UICapability = UIScanCapability.CreateUIScanCapability(DeviceContext.ScanCapability);
			UIDisplayCapability = UIScanDisplayCapability.CreateUIScanDisplayCapability(DeviceContext.ScanCapability, DeviceContext.DeviceInfoCapability, false);

			// A Default preset is switched to User when the device reports more than one default
			// colour tone, e.g. a count of 2 becomes User while 1 keeps Default; the choice is
			// written back to the store for later reads.
			if (navigationDataStore.PresetSettingType == PresetSettingType.Default
				&& DeviceContext.ScanCapability.ColorToneDefaultCount > 1)
			{
				navigationDataStore.PresetSettingType = PresetSettingType.User;
			}
			CurrentPresetSettingType = navigationDataStore.PresetSettingType;

			ISettingStoreService settingStoreService = Mvx.Resolve<ISettingStoreService>();

			UIScanSetting uiScanSetting;
			// A ScanParam already in the store is turned back into a UI setting. Otherwise
			// defaults are built and their ScanParam is saved, so SettingFinished later has a
			// value to validate.
			if (navigationDataStore.ScanParam != null)
			{
				uiScanSetting = scanSettingManageService.GetUserSavedUIScanSetting(DeviceContext.DeviceInfoCapability, navigationDataStore.ScanParam, UICapability, localizeService, settingStoreService
					, defaultSettingService, navigationDataStore.PresetSettingType, DeviceContext.ScanCapability, mode);
			}
			else
			{
				uiScanSetting = scanSettingManageService.GetDefaultUIScanSetting(DeviceContext.DeviceInfoCapability, UICapability, localizeService
					, defaultSettingService, navigationDataStore.PresetSettingType, DeviceContext.ScanCapability, mode);
				navigationDataStore.ScanParam = uiScanSetting.GetScanParam(UICapability, navigationDataStore.PresetSettingType);
			}
			CurrentUIDisplaySetting = scanDisplaySettingGenerateService.Generate(uiScanSetting);
		}

		/// <summary>
		/// Rebuilds the summary from scratch. Most rows appear only when the capability offers more
		/// than one choice; e.g. a ResolutionList with one entry adds no resolution row.
		/// </summary>
		protected void UpdateConfiguredParameterCollection()
		{
			ConfiguredParameterCollection.Clear();
			IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

			// パラメータ追加処理をデリゲートにする
			Action<SettingType, string> addParameter = delegate (SettingType s,string p) 
			{
				ConfiguredParameterCollection.Add(new ConfiguredParameter.ConfiguredParameterDispObj(displayNameService.Get(s), p));
			};

			//プリセット表示
			if (CurrentPresetSettingType != PresetSettingType.Default)
			{
				// The preset row, when present, is added first so it heads the summary.
				ConfiguredParameterCollection.Add(new ConfiguredParameter.ConfiguredParameterDispObj(displayStringService.GetString("SCN_SCAN_PRESET"), displayNameService.Get(CurrentPresetSettingType)));
			}

			// 原稿サイズ
			if (UIDisplayCapability.UIDocumentSizeList.Count > 1)
			{
				addParameter(SettingType.ScanDocumentSize, displayNameService.Get(CurrentUIDisplaySetting.UIDocumentSize, localizeService));
			}

			// カラータイプ
			if (UIDisplayCapability.ScanColorTypeList.Count > 1)
			{
				addParameter(SettingType.ScanColorType, displayNameService.Get(CurrentUIDisplaySetting.ScanColorType));
			}

			// 解像度
			if (UIDisplayCapability.ResolutionList.Count > 1)
			{
				addParameter(SettingType.ScanResolution, displayNameService.Get(CurrentUIDisplaySetting.Resolution));
			}

			// 両面
			if (UIDisplayCapability.DuplexList.Count > 1)
			{
				String dispValue = displayNameService.Get(CurrentUIDisplaySetting.Duplex);
				// With plastic card on and either card slot or ADF plastic card support, the
				// duplex row shows the card-slot duplex text instead of the plain duplex value.
				if (CurrentUIDisplaySetting.ShouldPlasticCard == true)
				{
					if ((UIDisplayCapability.CanCardSlotPlasticCard == true) || (UIDisplayCapability.CanADFPlasticCard == true))
					{
						dispValue = displayNameService.GetCardSlotDuplexON();
					}
				}
				addParameter(SettingType.ScanDuplex, dispValue);
			}

			// プラスチックカード
			if (CurrentUIDisplaySetting.ShouldPlasticCard != null)
			{
				if (CurrentUIDisplaySetting.ShouldPlasticCard == true)
				{
					addParameter(SettingType.PlasticCard, displayNameService.GetWorkFlowBooleanParam(true));
				}
			}

			// 原稿送り
			else if (CurrentUIDisplaySetting.ShouldCarrieSheet != null)
			{
				if (CurrentUIDisplaySetting.ShouldCarrieSheet == true)
				{
					addParameter(SettingType.CarrieSheet, displayNameService.GetWorkFlowBooleanParam(true));
				}
			}

			// LetterLegalMix
			if (CurrentUIDisplaySetting.ShouldLetterLegalMix == true)
			{
				addParameter(SettingType.LetterLegalMix, displayNameService.GetWorkFlowBooleanParam(true));
			}

			// カードスロット帳票2in1
			if (CurrentUIDisplaySetting.ShouldElravoTwoInOneScan == true)
			{
				// The two-in-one row needs plastic card off or unset and ShouldContinuousScan
				// equal to false.
				if ((CurrentUIDisplaySetting.ShouldPlasticCard == null
					|| CurrentUIDisplaySetting.ShouldPlasticCard == false)
					&& (CurrentUIDisplaySetting.ShouldContinuousScan == false))
				{
					addParameter(SettingType.ElravoTwoinone, displayNameService.GetElravoTwoinoneON());
				}
			}

			// 1to2スキャン
			if (CurrentUIDisplaySetting.ShouldScan1To2 == true)
			{
				if (CurrentUIDisplaySetting.ShouldPlasticCard == null
					|| CurrentUIDisplaySetting.ShouldPlasticCard == false)
				{
					// The one-to-two row reuses the same "on" text as the two-in-one row.
					addParameter(SettingType.ScanOnetotwo, displayNameService.GetElravoTwoinoneON());
				}
			}
		}

		public SerializedJob GetSerializedJob(Elravo.Common.Descriptor.Workflow.Workflow currentWorkflow)
		{
			// Converts the display setting back into a UI scan setting, the reverse of what
			// Generate does during load and after the dialog.
			var uiScanSetting = scanDisplaySettingGenerateService.GenerateBack(CurrentUIDisplaySetting);
			// Wait blocks until the log write finishes before the job is serialized.
			LogOutput.GetInstance().WriteAsync(LogOutput.Event.On, "UIScanSetting to create workflow", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(uiScanSetting)).Wait();
			return uiScanSetting.GetSerializedJob(DeviceContext.DeviceInfoCapability, UICapability,
				GetScanJobParamUuid(currentWorkflow), CurrentPresetSettingType);
		}

		private static string GetScanJobParamUuid(Elravo.Common.Descriptor.Workflow.Workflow currentWorkflow)
		{
			// With no workflow, a null UUID is passed to serialization; otherwise the UUID comes
			// from the first input job.
			if (currentWorkflow == null)
			{
				return null;
			}
			//ワークフロー作成時は入力ポートが2つ以上になることはないため、常にインデックスが0番固定で良い
			var scanJobParam = WorkflowJobHelper.CreateScanJobParam(currentWorkflow.InputJobsList[0]);
			return scanJobParam.JobCommon.Uuid;
		}

		public virtual void SettingFinished(IScanDetailSettingDialogService service)
		{
			// The dialog is dismissed before the stored parameters are read back.
			service.Dismiss();

			ScanSettingValidator validator = new ScanSettingValidator();
			UIScanSetting uiScanSetting = validator.Validate(navigationDataStore.ScanParam, UICapability);

			CurrentUIDisplaySetting = scanDisplaySettingGenerateService.Generate(uiScanSetting);

			// The preset type must be refreshed before the summary is rebuilt, because the preset
			// row reads CurrentPresetSettingType.
			CurrentPresetSettingType = navigationDataStore.PresetSettingType;
			UpdateConfiguredParameterCollection();
		}

		public void SettingCanceled(IScanDetailSettingDialogService service)
		{
			// Cancelling only closes the dialog; the display setting and the summary are left as
			// they were.
			service.Dismiss();
		}

		private bool loadedCompleted = false;
		public bool LoadedCompleted
		{
			get
			{
				return loadedCompleted;
			}
			set
			{
				if (loadedCompleted != value)
				{
					loadedCompleted = value;
					RaisePropertyChanged(() => LoadedCompleted);
					// Re-queries the command so the dialog button becomes enabled as soon as
					// loading completes.
					ActionSettingCommand.RaiseCanExecuteChanged();
				}
			}
		}
	}
}
