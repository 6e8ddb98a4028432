/*
 * Shows the print source picker in one window shared by all instances and passes the user's choice
 * back to the caller's listener. The first Show builds the window and records its starting frame;
 * later calls reuse it with a new view controller. ItemSelected ends the modal session and then
 * notifies the listener.
 */
using AppKit;
using CoreGraphics;
using MvvmCross;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// 印刷ソースダイアログサービスクラス
    /// </summary>
    public class PrintSourceDialogService : ElravoDialogServiceBase, IPrintSourceDialogService
    {
        private IPrintSourceDialogListener printSourceDialogListener;
        /// <summary>
        /// Static, so every PrintSourceDialogService shares this one window and the frame recorded
        /// when it was first built.
        /// </summary>
        private static NSWindow singletonWindow;
        private static CGRect initialDisplayFrame;

        /// <summary>
        /// ダイアログを表示します
        /// </summary>
        /// <param name="listener">リスナ</param>
        public void Show(IPrintSourceDialogListener listener)
        {
            printSourceDialogListener = listener;

            var dialogViewController = ViewUtil.CreateViewController<PrintSourceDialogViewModel, PrintSourceDialogViewController>();
            dialogViewController.ViewModel = new PrintSourceDialogViewModel(Mvx.IoCProvider.Resolve<IPrintSourceService>(), this);

            if (singletonWindow == null)
            {
                var printSourceDialogController = new PrintSourceDialogController(dialogViewController, dialogViewController.ViewModel.Title);
                singletonWindow = printSourceDialogController.Window;
                initialDisplayFrame = singletonWindow.Frame;
            }
            else
            {
                // Reusing the window replaces its content and puts it back at the recorded frame,
                // so a move or resize from an earlier showing is undone.
                singletonWindow.ContentViewController = dialogViewController;
                singletonWindow.SetFrame(initialDisplayFrame, false, false);
                singletonWindow.IsVisible = true;
            }

            // Passes false to the base Show, where the other dialog services here pass true.
            Show(singletonWindow, false);
        }

        /// <summary>
        /// 選択アイテムを設定する
        /// </summary>
        public void ItemSelected(PrintSource printSource)
        {
          // Uses the listener stored by Show, so Show must have run before an item is picked.
          AppKit.NSApplication.SharedApplication.StopModal();
          printSourceDialogListener.PrintSourceSelected(printSource);
        }
    }
}
