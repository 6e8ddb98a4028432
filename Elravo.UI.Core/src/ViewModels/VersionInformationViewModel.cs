/*
 * Supplies the read-only text for a version information dialog and a command that closes it. The
 * constructor resolves the application information service from the MvvmCross container and
 * computes both strings once, so later changes in that service are not reflected. The close
 * command writes a trace log entry and then dismisses the dialog through the injected dialog
 * service.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using ElravoCommon = Elravo.Common.Log.LogOutput;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// バージョン情報画面ビューモデル
    /// </summary>
    public class VersionInformationViewModel : MvxViewModel
    {
        private IInformationDialogService informationDialogService;
        private IApplicationInformationService applicationInformationService;
        private ElravoMvxCommand closeWindowCommand;

        /// <summary>
        /// 表示文字列
        /// </summary>
        public string VersionInformation { get; private set; }

        /// <summary>
        /// コピーライト
        /// </summary>
        public string Copyright { get; private set; }

        /// <summary>
        /// OEM展開フラグ
        /// </summary>
        public bool IsOEM { get { return false; } }

        /// <summary>
        /// バージョン情報画面ビューモデルのコンストラクタ
        /// </summary>
        /// <param name="informationDialogService">情報ダイアログサービス</param>
        public VersionInformationViewModel(IInformationDialogService informationDialogService)
        {
            this.informationDialogService = informationDialogService;
            // Taken from the container rather than the constructor, so a registration must exist
            // before this view model is built.
            this.applicationInformationService = Mvx.Resolve<IApplicationInformationService>();
            // Built here and held in a property with a private setter, so the displayed text is
            // fixed for the life of the view model.
            VersionInformation = GetVersionInformation();
            Copyright = applicationInformationService.GetCopyright();
        }

        private string GetVersionInformation()
        {
            // Joins the product name and the version with one space, e.g. name "App" and version
            // "1.2" give "App 1.2".
            return string.Format("{0} {1}"
                , applicationInformationService.GetProductName()
                , applicationInformationService.GetVersion());
        }
        
        /// <summary>
        /// バージョン情報を閉じるコマンド
        /// </summary>
        public ElravoMvxCommand CloseWindowCommand => closeWindowCommand
            ?? (closeWindowCommand = new ElravoMvxCommand(async () =>
            {
                // The log write is awaited first, so the dialog closes only after the trace entry
                // completes.
                await ElravoCommon.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                CloseWindow();
            }));

        private void CloseWindow()
        {
            informationDialogService.Dismiss();
        }
    }
}
