/*
 * Opens the procedure guide dialog from a command and closes it when the dialog reports back. The
 * command is built on first access and cached. When run, it logs a trace event and then shows the
 * dialog through the resolved service, with this view model as the listener. Both listener
 * callbacks simply dismiss the dialog through the service they receive.
 */
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// 手続きガイドダイアログのビューモデル
    /// </summary>
    public class GuidanceViewModel : MvvmCross.Core.ViewModels.MvxViewModel, IWorkflowGuidanceDialogListener
    {
        /// <summary>
        /// 手続きガイドコマンド
        /// </summary>
        private ElravoMvxCommand openGuidanceCommand;

        /// <summary>
        /// 手続きガイドコマンド取得
        /// </summary>
        public ElravoMvxCommand OpenGuidanceCommand
        {
            get
            {
                // Built only on the first get; later gets return the same command instance.
                return this.openGuidanceCommand ?? (this.openGuidanceCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        // The trace log is awaited before the dialog opens.
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);

                        this.OpenGuidance();
                    }));
            }
        }

        /// <summary>
        /// 手続きガイドの表示を行います
        /// </summary>
        private void OpenGuidance()
        {
            var service = Mvx.Resolve<IWorkflowGuidanceDialogService>();
            // Passing this as the listener routes the dialog's callbacks to Finished and
            // CreationSelected below.
            service.Show(this, false, false);
        }

        public void Finished(IWorkflowGuidanceDialogService service)
        {
            service.Dismiss();
        }

        /// <summary>
        /// Selecting creation only closes the dialog; no other action is taken here.
        /// </summary>
        public void CreationSelected(IWorkflowGuidanceDialogService service)
        {
            service.Dismiss();
        }
    }
}
