/*
 * Hosts one option-setting content view model as a dialog, passing its title and width to the
 * window and offering OK and Cancel commands. OK asks the content for its finished setting and
 * hands it to the listener that the dialog service returns, while Cancel reports only the service.
 * The service and the content are fixed at construction and kept for the life of the dialog.
 */
using MvvmCross.Core.ViewModels;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    ///   [説明] 高度なスキャン設定のオプション設定画面の対話処理を表します。
    /// </summary>
    public class AdvancedScanOptionSettingDialogViewModel : MvxViewModel
    {
        #region Fields
        private IAdvancedScanOptionSettingDialogService advancedScanOptionSettingDialogService;
        #endregion

        #region Commands
        private ElravoMvxCommand okCommand;
        private ElravoMvxCommand cancelCommand;
        #endregion

        #region Properties
        /// <summary>
        /// The null-conditional gives a null title when no content is set.
        /// </summary>
        public string Title { get { return ContentViewModel?.Title; } }

        /// <summary>
        /// Width has no null check, so it needs ContentViewModel to be non-null when it is read.
        /// </summary>
        public double Width { get { return ContentViewModel.Width; } }

        public AdvancedScanOptionSettingViewModelBase ContentViewModel { get; private set; }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        ///   [説明] コンストラクタ。
        /// </summary>
        /// <param name="advancedScanOptionSettingDialogService"> [説明] 高度なスキャン設定のオプション設定画面のサービスインターフェース。</param>
        /// <param name="contentViewModel">  [説明] コンテンツのViewModel。</param>
        public AdvancedScanOptionSettingDialogViewModel(IAdvancedScanOptionSettingDialogService advancedScanOptionSettingDialogService, AdvancedScanOptionSettingViewModelBase contentViewModel)
        {
            this.advancedScanOptionSettingDialogService = advancedScanOptionSettingDialogService;
            ContentViewModel = contentViewModel;
        }
        #endregion

        #region Commands
        /// <summary>
        ///   [説明] OKボタンが押された際に発行します。
        /// </summary>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                // The command is built on the first read and then cached, so every binding gets
                // the same instance.
                return okCommand ?? (okCommand = new ElravoMvxCommand(() =>
                    {
                        // The listener is fetched again on each run. GetUIScanDisplaySetting may
                        // change the setting before returning it, as the bleed-through and
                        // edge-fill subclasses do.
                        advancedScanOptionSettingDialogService.GetListener().SettingFinished(advancedScanOptionSettingDialogService, ContentViewModel.GetUIScanDisplaySetting());
                    }));
            }
        }

        /// <summary>
        ///   [説明] Cancelボタが押された際に発行します。
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() =>
                    {
                        // Cancel passes no setting, but any edits the content has already written
                        // into its current setting object stay there.
                        advancedScanOptionSettingDialogService.GetListener().SettingCanceled(advancedScanOptionSettingDialogService);
                    }));
            }
        }
        #endregion
    }
}
