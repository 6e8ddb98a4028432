/*
 * Runs the device-selection flow: it starts network and USB searches, keeps a busy indicator up
 * for a bounded time while they run, and then shows the modal device list. A background task and a
 * CollectionChanged handler share a flag. Through it the indicator is dismissed as soon as a
 * device is found, but not before the minimum display time. The listener passed to Show is kept
 * for the view model to fetch through GetListener.
 */
using System;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class SelectDeviceDialogService : MvxMainThreadDispatchingObject, ISelectDeviceDialogService
    {
        private ISelectDeviceDialogListener listener;

        private SelectDeviceView window;


        /// <summary>
        /// Minimun Time to show Circle Indicator.
        /// </summary>
        private static readonly int minIndicatorDisplayTime = 1000;

        /// <summary>
        /// Maximum Time to show Circle Indicator.
        /// </summary>
        private static readonly int maxIndicatorDisplayTime = 9000;


        /// <summary>
        /// Show device selection dialog.
        /// </summary>
        public void Show(ISelectDeviceDialogListener listener)
        {
            this.listener = listener;

            SelectDeviceViewModel selectDeviceViewModel = new SelectDeviceViewModel(this);

            // The search and indicator step comes first, so the device window is built only after
            // the indicator's Show call returns.
            StartSearchAndShowIndicator(selectDeviceViewModel);

            ShowSelectDeviceView(selectDeviceViewModel);
        }


        public void StartSearchAndShowIndicator(SelectDeviceViewModel selectDeviceViewModel)
        {
            ICircleIndicatorDialogService circleIndicatorDialogService =
                Mvx.Resolve<ICircleIndicatorDialogService>();

            // Start search in other thread.
            bool isPassedMinIndicatorDisplayTime = false;

            // Both limits are milliseconds for Thread.Sleep. If nothing is found by 1000 ms the
            // task sleeps a further 9000 ms, so the indicator stays up for about 10 s at most; a
            // device already found at the 1 s check dismisses it then.
            Task searchTask = new Task(() =>
            {
                Thread.Sleep(minIndicatorDisplayTime);

                isPassedMinIndicatorDisplayTime = true;

                if (selectDeviceViewModel.NetworkDeviceSearchResultViewModel.FoundDevicePool.Count > 0
                 || selectDeviceViewModel.UsbDeviceSearchResultViewModel.FoundDevicePool.Count > 0)
                {
                    IndicatorDismissProcess(selectDeviceViewModel, circleIndicatorDialogService);
                }
                else
                {
                    // Wait until max waiting time is passed.
                    Thread.Sleep(maxIndicatorDisplayTime);

                    IndicatorDismissProcess(selectDeviceViewModel, circleIndicatorDialogService);
                }
            });

            // If found device during waiting time, stop waiting.
            NotifyCollectionChangedEventHandler foundDeviceChanged = (sender, e) =>
            {
                // Adds before the minimum time are ignored here, and the task's count check at 1 s
                // covers them. The task is not cancelled by an early dismissal: a device found at
                // 3 s dismisses then, and the task calls IndicatorDismissProcess again near 10 s.
                if (e.Action == NotifyCollectionChangedAction.Add && isPassedMinIndicatorDisplayTime)
                {
                    IndicatorDismissProcess(selectDeviceViewModel, circleIndicatorDialogService);
                }
            };
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged +=
                foundDeviceChanged;
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.StartSearch();

            selectDeviceViewModel.UsbDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged +=
                foundDeviceChanged;
            selectDeviceViewModel.UsbDeviceSearchResultViewModel.StartSearch();


            // The handlers are attached and both searches started before this, so no Add during
            // the indicator's life goes unseen.
            searchTask.Start();
            // The handlers are removed only after this call returns, so they stay live for as long
            // as Show keeps control.
            circleIndicatorDialogService.Show(Resources.DEV_SEARCHING_DEVICE_MESSAGE);

            // Clean event handler.
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged -=
                foundDeviceChanged;
            selectDeviceViewModel.UsbDeviceSearchResultViewModel.FoundDevicePool.CollectionChanged -=
                foundDeviceChanged;
        }

        /// <summary>
        /// Syncs both result view models and updates the selected connection type on the calling
        /// thread, which is the task's thread or whichever thread raised CollectionChanged. Only
        /// the indicator's Dismiss is marshalled to the main thread through InvokeOnMainThread.
        /// </summary>
        private void IndicatorDismissProcess(SelectDeviceViewModel selectDeviceViewModel,
            ICircleIndicatorDialogService circleIndicatorDialogService)
        {
            selectDeviceViewModel.NetworkDeviceSearchResultViewModel.SyncFoundDeviceInfoColection();
            selectDeviceViewModel.UsbDeviceSearchResultViewModel.SyncFoundDeviceInfoColection();

            selectDeviceViewModel.UpdateUnderSelectedConnectionTypeIfNeeded();

            InvokeOnMainThread(() =>
            {
                circleIndicatorDialogService.Dismiss();
            });
        }

        /// <summary>
        /// Null until Show has been called.
        /// </summary>
        public ISelectDeviceDialogListener GetListener()
        {
            return listener;
        }

        /// <summary>
        /// Dismiss device selection dialog.
        /// </summary>
        public void Dismiss()
        {
            if (window != null)
            {
                window.Close();
            }
        }

        /// <summary>
        /// Shows select device view.
        /// </summary>
        /// <param name="selectDeviceViewModel">The select device view model.</param>
        private void ShowSelectDeviceView(SelectDeviceViewModel selectDeviceViewModel)
        {
            // A new window is built each time and replaces the field, so Dismiss closes the most
            // recent one; ShowDialog blocks Show until that window closes.
            window = new SelectDeviceView();
            window.DataContext = selectDeviceViewModel;
            window.Owner = Application.Current.MainWindow;
            window.ShowInTaskbar = false;
            window.ShowDialog();
        }
    }
}
