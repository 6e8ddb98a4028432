/*
 * Shows the device-selection dialog after a searching indicator. Show stores the listener and
 * creates the SelectDeviceViewController through the MvvmCross view creator. It then calls
 * StartSearchAndShowIndicator, which starts network and USB searches and shows a circular
 * indicator until a device turns up or a timeout passes. Only then does the selection window open.
 * GetListener gives the stored listener back to code holding this service, such as the view model
 * built with it.
 */
using AppKit;
using MvvmCross;
using MvvmCross.Platforms.Mac.Views;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using System;
using System.Collections.Specialized;
using System.Threading;

namespace Elravo.UI.Mac.Services
{
    public class SelectDeviceDialogService : ElravoDialogServiceBase, ISelectDeviceDialogService
    {
        /// <summary>
        /// Times are in milliseconds. The indicator stays up for at least 3000 ms, and with no
        /// devices it closes after 3000 + 9000 = 12000 ms.
        /// </summary>
        private static readonly int minIndicatorDisplayTime = 3000;
        private static readonly int maxIndicatorDisplayTime = 9000;
        private ISelectDeviceDialogListener listener;

        /// <summary>
        /// 指定されたListenerを登録して、デバイスを選択するダイアログを表示する
        /// </summary>
        /// <param name="listener">デバイス選択時のListener</param>
        public void Show(ISelectDeviceDialogListener listener)
        {
            this.listener = listener;
            //リクエストを作成
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(SelectDeviceViewModel));
            var selectDeviceViewController = Mvx.IoCProvider.Resolve<IMvxMacViewCreator>().CreateView(request) as SelectDeviceViewController;
            selectDeviceViewController.ViewModel = new SelectDeviceViewModel(this);
            // Reading View forces the controller to load its view before the search and indicator
            // start.
            var _ = selectDeviceViewController.View;

            StartSearchAndShowIndicator(selectDeviceViewController.ViewModel);

            var dialog = new SelectDeviceDialogController(selectDeviceViewController, selectDeviceViewController.ViewModel.Title);
            Show(dialog.Window, true);
        }

        /// <summary>
        /// The indicator is dismissed by whichever comes first after the first 3000 ms. That is any
        /// device already in either pool, any later Add to either pool, or the 9000 ms that follow.
        /// IndicatorDismissProcess can run more than once, for example on an Add and then again at
        /// the timeout.
        /// </summary>
        public void StartSearchAndShowIndicator(SelectDeviceViewModel selectDeviceViewModel)
        {
            var indicatorDialogService = Mvx.IoCProvider.Resolve<ICircleIndicatorDialogService>();
            // Set by the background task and read by the collection handler, so devices added in
            // the first 3000 ms do not close the indicator early.
            var isPassedMinIndicatorDisplayTime = false;
            var t = new System.Threading.Tasks.Task(() =>
            {
                // 最少表示時間
                Thread.Sleep(minIndicatorDisplayTime);
                isPassedMinIndicatorDisplayTime = true;
                // 検出済みの機器がある
                if (selectDeviceViewModel.NetworkDeviceSearchResultViewModel.FoundDevicePool.Count > 0 ||
                    selectDeviceViewModel.UsbDeviceSearchResultViewModel.FoundDevicePool.Count > 0)
                {
                    IndicatorDismissProcess(selectDeviceViewModel, indicatorDialogService);
                    return;
                }
                // 最大表示時間
                Thread.Sleep(maxIndicatorDisplayTime);
                IndicatorDismissProcess(selectDeviceViewModel, indicatorDialogService);
            });
            NotifyCollectionChangedEventHandler indicatorStopCondition = (sender, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add &
                    isPassedMinIndicatorDisplayTime)
                {
                    IndicatorDismissProcess(selectDeviceViewModel, indicatorDialogService);
                }
            };
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged += indicatorStopCondition;
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.StartSearch();
            selectDeviceViewModel.UsbDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged += indicatorStopCondition;
            selectDeviceViewModel.UsbDeviceSearchResultViewModel.StartSearch();
            // Handlers are attached and both searches started before the timer task and the
            // indicator begin, so no early Add is missed.
            t.Start();
            indicatorDialogService.Show(Strings.DEV_SEARCHING_DEVICE_MESSAGE);
            // The handlers are detached as soon as the indicator's Show returns, so later pool
            // changes no longer trigger dismissal.
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged -= indicatorStopCondition;
            selectDeviceViewModel.UsbDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged -= indicatorStopCondition;
        }

        /// <summary>
        /// Syncs the found-device collections of both search results and updates the selected
        /// connection type, then dismisses the indicator on the main thread. It can be called from
        /// the timer task or from whichever thread raised CollectionChanged.
        /// </summary>
        private void IndicatorDismissProcess(SelectDeviceViewModel selectDeviceViewModel,
            ICircleIndicatorDialogService indicatorDialogService)
        {
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.SyncFoundDeviceInfoColection();
            selectDeviceViewModel.UsbDeviceSearchResultViewModel.SyncFoundDeviceInfoColection();
            selectDeviceViewModel.UpdateUnderSelectedConnectionTypeIfNeeded();
            InvokeOnMainThread(() =>
            {
                indicatorDialogService.Dismiss();
            }, true);
        }

        public ISelectDeviceDialogListener GetListener()
        {
            return listener;
        }

        /// <summary>
        /// Opens the selection dialog like Show, but without forcing the view to load or starting
        /// the search and indicator.
        /// </summary>
        private void ShowSelectDeviceView()
        {
            //リクエストを作成
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(SelectDeviceViewModel));
            var selectDeviceViewController = Mvx.IoCProvider.Resolve<IMvxMacViewCreator>().CreateView(request) as SelectDeviceViewController; ;
            selectDeviceViewController.ViewModel = new SelectDeviceViewModel(this);

            var dialog = new SelectDeviceDialogController(selectDeviceViewController, selectDeviceViewController.ViewModel.Title);
            Show(dialog.Window, true);
        }
    }
}
