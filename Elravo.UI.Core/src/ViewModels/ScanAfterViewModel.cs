/*
 * Runs the post-scan screen. It builds a shared ScanResultsObject from the non-blank scanned
 * pages, hands it to the result and action child view models, and guards leaving the screen while
 * pages remain unsaved. Init registers guard functions and close handlers with ApplicationService.
 * Before navigating, going back or closing, the guards ask the user to confirm when results are
 * present and no Saved message has arrived since the last AddScanned message. The answer is read
 * back through MessageDialogButtonSelected. Any navigate, back or close event clears temporary
 * authentication info and removes every registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
namespace Elravo.UI.Core.ViewModels
{
    public class ScanAfterViewModel : MvxViewModel, IMessageDialogListener
    {
        public NavigationStackViewModel NavigationStackViewModel { get; private set; }
        public ScanResultViewModel ScanResultViewModel { get; private set; }
        public ScanActionViewModel ScanActionViewModel { get; private set; }

        private INavigationService navigationService;
        private IDisplayStringService displayStringService;
        /// <summary>
        /// Set by ScanActedMessage: true after a save, false again after more pages are scanned.
        /// While it is true, the screen can be left without asking.
        /// </summary>
        private bool scanActedState;
        /// <summary>
        /// MvvmCross messenger subscriptions last only while their token is referenced, so the
        /// token is kept in a field.
        /// </summary>
        private MvxSubscriptionToken scanActedToken;

        private ScanResultsObject _scanResultsObject;

        public ScanAfterViewModel(INavigationService navigationService)
        {
            this.navigationService = navigationService;

            // Create new collection
            int index = 0;
            // The filter runs before Select, so kept pages get consecutive indexes: pages [A,
            // blank, B] become A with index 0 and B with index 1.
            this._scanResultsObject =
                new ScanResultsObject(
                        NavigationDataStore.GetInstance().ScanImageCollection.Where(si => si.IsBlankPage != true)
                        .Select(si => new ScanImage(
                                    si.ScanImagePath,
                                    index++,
                                    false,
                                    false,
                                    si.IsScannedWithBarcodeUtilitySupportedDevice,
                                    si.ScannedDeviceInfo,
                                    si.ColorDepth
                                )));
            
            var pageList = new List<Pages>
            {
                Pages.ScanBefore,
                Pages.ScanAfter,
            };

            // Marks this page as current before the navigation stack view model is built over the
            // two-page list.
            navigationService.CurrentPage = Pages.ScanAfter;

            this.NavigationStackViewModel = new NavigationStackViewModel(pageList, navigationService);
            // Both children get the same results object, so selection changes in the results view
            // reach ScanActionViewModel.
            this.ScanResultViewModel = new ScanResultViewModel(this._scanResultsObject);
            this.ScanActionViewModel = new ScanActionViewModel(this._scanResultsObject);
            this.scanActedToken = Mvx.Resolve<IMvxMessenger>().Subscribe<ScanActedMessage>((message) =>
            {
                // Other event kinds leave the state unchanged.
                switch (message.ScanEvent)
                {
                    // Saved
                    case ScanActedMessage.EventKind.Saved:
                        this.scanActedState = true;
                        break;
                    // AddScanned
                    case ScanActedMessage.EventKind.AddScanned:
                        this.scanActedState = false;
                        break;
                        //default do nothing.
                }
            });
            this.messageDialogService = Mvx.Resolve<IMessageDialogService>();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
        }
        /// <summary>
        /// The same ClosingView check guards both going back and the close request. Forward
        /// navigation goes through CanNavigateView, which ignores the destination.
        /// </summary>
        private void AddCanCloseViewProcess()
        {
            ApplicationService.Instance.CanNavigateFunctionList.Add(CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Add(ClosingView);
            ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(ClosingView);
        }
        private void RemoveCanCloseViewProcess()
        {
            ApplicationService.Instance.CanNavigateFunctionList.Remove(CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Remove(ClosingView);

            ApplicationService.Instance.RemoveCanCloseFunctionListWithThreadSafe(ClosingView);
        }
        private void AddOnCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction += OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction += OnCloseView;
            ApplicationService.Instance.OnCloseFunction += OnCloseView;
        }
        private void RemoveAddCanCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction -= OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction -= OnCloseView;
            ApplicationService.Instance.OnCloseFunction -= OnCloseView;
        }
        /// <summary>
        /// Runs on navigate, navigate back and close, and undoes every registration that Init made.
        /// </summary>
        private void OnCloseView()
        {
            UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
            RemoveCanCloseViewProcess();
            RemoveAddCanCloseViewProcess();
        }

        private void OnNavigateView(Pages nextPage)
        {
            OnCloseView();
        }

        /// <summary>
        /// The parameter is unused, and each call adds a new set of registrations.
        /// </summary>
        public void Init(object parameter)
        {
            scanActedState = false;
            AddCanCloseViewProcess();
            AddOnCloseViewProcess();
        }

        private bool ClosingView()
        {
            return this.CheckScanActioned();
        }

        private bool CanNavigateView(Pages destination)
        {
            return this.ClosingView();
        }

        /// <summary>
        /// Asks the user when nothing has been saved since the last scan and at least one result
        /// exists; otherwise it allows leaving at once.
        /// </summary>
        private bool CheckScanActioned()
        {
            if (this.scanActedState == false && this.ScanResultViewModel.ScanResults.Count > 0)
            {
                return this.GetDestructPermission();
            }
            return true;
        }

        private IMessageDialogService messageDialogService;
        private MessageDialogButton messageDialogDestructiveButton;
        private MessageDialogButton messageDialogCancelButton;
        private MessageDialogButton selectedButton;

        /// <summary>
        /// Returns true only if the stored selection equals the destructive button. selectedButton
        /// is reset before the dialog shows, so unless MessageDialogButtonSelected has stored a
        /// button by the time Show returns, the comparison is against null.
        /// </summary>
        private bool GetDestructPermission()
        {
            this.ConfirmToUser();

            return this.messageDialogDestructiveButton.Equals(this.selectedButton);
        }

        private void ConfirmToUser()
        {
            string confirmTitle = this.displayStringService.GetString("SCN_USER_NOT_SAVED_ERROR_TITLE");
            string confirmMessage = this.displayStringService.GetString("SCN_USER_NOT_SAVED_ERROR_MESSAGE");
            // The buttons are created once and reused, so the instance recorded by the callback is
            // the same object that GetDestructPermission compares against.
            this.messageDialogDestructiveButton = this.messageDialogDestructiveButton
                ?? new MessageDialogButton { Title = this.displayStringService.GetString("APP_DESTRUCTION_FUNCTION") };
            this.messageDialogCancelButton = this.messageDialogCancelButton
                ?? new MessageDialogButton { Title = this.displayStringService.GetString("APP_CANCEL_FUNCTION") };
            var buttons = new List<MessageDialogButton>
            {
                this.messageDialogDestructiveButton,
                this.messageDialogCancelButton,
            };
            this.selectedButton = null;
            this.messageDialogService.Show(
                this,
                MessageDialogType.Warning,
                confirmTitle,
                confirmMessage,
                buttons,
                false,
                "",
                null,
                false,
                "",
                null,
                false,
                true);
        }

        /// <summary>
        /// Records whichever button was chosen, including cancel, then closes the dialog. Only the
        /// destructive button counts as permission to leave.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            this.selectedButton = button;
            dialogService.Dismiss();
        }
    }
}
