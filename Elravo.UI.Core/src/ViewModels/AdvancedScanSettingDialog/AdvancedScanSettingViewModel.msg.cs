/*
 * Adds the dialog's lifecycle commands to the same view model. On load it selects the requested
 * initial category; on close it either keeps the dialog open, lets it close, or releases the
 * subscription and reports cancellation; reset pushes the default setting into every child and
 * revalidates.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions;
using Elravo.Functions.Log;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System;
using System.Linq;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    public partial class AdvancedScanSettingViewModel : MvvmCross.Core.ViewModels.MvxViewModel, IMessageDialogListener, ISaveShareSettingViewModelListener
    {
		/// <summary>
        /// view表示後に行う処理
        /// </summary>
		public ElravoMvxCommand ViewLoadedCommand => viewLoadedCommand ?? (viewLoadedCommand = new ElravoMvxCommand(() =>
        {
            // If initCategory is not among the listed categories, the first category chosen during
            // construction stays selected.
            var category = this.AdvancedScanSettingCategoryDisplayObjectCollection.FirstOrDefault(o => o.AdvancedScanSettingCategory == this.initCategory);
            if (category != null)
            {
                this.SelectedSettingCategoryItem = category;
            }
        }));

        public bool OnClosing()
        {
            // A return value of true keeps the dialog open; false lets CancelCommand dismiss it.
            switch(this.OperationMode)
            {
                case OperationModes.CreateWorkflowWithHighEnd:
                case OperationModes.EditWorkflowWithHighEnd:
                    // In workflow modes with changed advanced settings, the method returns false
                    // at once, without releasing the subscription or reporting cancellation.
                    if (this.scanParametersPanelViewModel.HasChangedAdvancedSettings)
                        return false;

                    // ワークフロー設定画面で未保存の変更があるか確認する
                    if (Elravo.UI.Core.ViewModels.WorkflowHandling.WorkflowSettingViewModel.ConfirmToClose(MvvmCross.Platform.Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel) == false)
                        // 操作が続行できないときは何もしない
                        return true;
                    // If the workflow dialog's close confirmation does not refuse, the flow falls
                    // through to the normal cancellation below.
                    break;
            }
            // それ以外はただ閉じていい
            this.UnsubscriveToken();
            // The cancellation is reported to the listener only after the subscription has been
            // released.
            this.advancedScanSettingDialogService.GetListener().SettingCanceled(this.advancedScanSettingDialogService);
            return false;
        }

        private ElravoMvxCommand cancelCommand;

        /// <summary>
        /// キャンセル: the closing checks of OnClosing; the dialog is dismissed unless they keep it open.
        /// </summary>
        public ElravoMvxCommand CancelCommand => cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() =>
        {
            // Dismisses only when OnClosing allows closing.
            if (!this.OnClosing())
            {
                this.advancedScanSettingDialogService.Dismiss();
            }
        }));

	        /// <summary>
        /// 初期化について
        /// </summary>
		public ElravoMvxCommand ResetCommand => resetCommand ?? (resetCommand = new ElravoMvxCommand(async () =>
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");

            // Every child is reset to a new instance built from the default setting, including the
            // General and SaveShare children, which preset changes skip.
            var defaultSetting = new UIScanDisplaySetting(this.defaultUIScanDisplaySetting);
            foreach (var vierModel in this.viewModelList)
            {
                // The flag is true only for the child whose type matches the one on screen.
                // ValidateViewModelListAndCategoryCollection then revalidates.
                vierModel.Reset(defaultSetting, this.viewModelDic[this.SelectedSettingCategoryItem.AdvancedScanSettingCategory].GetType() == vierModel.GetType());
            }
            this.ValidateViewModelListAndCategoryCollection();
        }));
    }
}
