/*
 * Turns the scan actions offered for the current device into a bindable list of display items.
 * When one is picked, it opens an action dialog for the selected scanned pages. The view model
 * watches a shared ScanResultsObject: a selection or collection change refreshes the command's
 * enabled state and makes bindings re-read ScanActionCollection, which rebuilds the list on every
 * read. The SendEmail/SendToEmail pair and the SaveToSharePoint/SaveToSharePointOnline pair are
 * each folded into one group item with two children. When the dialog reports that its action
 * finished, a Saved message is published for other view models, and the dialog is dismissed in
 * both outcomes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanActionViewModel : MvxViewModel, IScanActionDialogListener
    {
        /// <summary>
        /// Captured once at construction and sent with every ScannedData, so each action reports
        /// when this view model was created, not when the pages were selected.
        /// </summary>
        private DateTime scannedDate;
        private ScanResultsObject _scanResultsObject;
        private ElravoMvxCommand<ScanActionDisplayObject> actionSelectedCommand;

        /// <summary>
        /// The results object it is given is also shared with other view models, so selection
        /// changes made elsewhere arrive through these two subscriptions.
        /// </summary>
        public ScanActionViewModel(ScanResultsObject obj)
        {
            this.scannedDate = DateTime.Now;

            this._scanResultsObject = obj;
            this._scanResultsObject.SelectionStateChanged += ScanResultsObject_SelectionStateChanged;
            this._scanResultsObject.CollectionChanged += ScanResultsObject_CollectionChanged;
        }
        /// <summary>
        /// Detaches both handlers when the garbage collector finalizes this instance.
        /// </summary>
        ~ScanActionViewModel()
        {
            this._scanResultsObject.SelectionStateChanged -= ScanResultsObject_SelectionStateChanged;
            this._scanResultsObject.CollectionChanged -= ScanResultsObject_CollectionChanged;
        }

        private void ScanResultsObject_SelectionStateChanged(object sender, EventArgs e)
        {
            this.NotifyScanResultsChanged();
        }
        private void ScanResultsObject_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.NotifyScanResultsChanged();
        }
        /// <summary>
        /// Both events take this path. The command re-queries its predicate, and the property
        /// notice makes bindings call the ScanActionCollection getter again, which rebuilds every
        /// item with the current enabled state.
        /// </summary>
        private void NotifyScanResultsChanged()
        {
            ActionSelectedCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(() => ScanActionCollection);
        }
        public ScanResultsObject GetScanResultsObject()
        {
            return _scanResultsObject;
        }

        /// <summary>
        /// Builds a fresh collection and resolves the services on every read. A device without
        /// DeviceInfoCapability is treated as not high-end.
        /// </summary>
        public ObservableCollection<ScanActionDisplayObject> ScanActionCollection
        {
            get
            {
                IScanActionService scanActionService = Mvx.Resolve<IScanActionService>();

                IDisplayIconService iconService = Mvx.Resolve<IDisplayIconService>();
                IDisplayNameService nameService = Mvx.Resolve<IDisplayNameService>();

                var actionList = scanActionService.GetScanActions(ApplicationService.Instance.DeviceManager.CurrentDevice.DeviceInfoCapability?.IsHighEndModel ?? false);

                // Every item gets the same enabled flag, taken from the command's predicate at the
                // moment the getter runs.
                var scanAction = CreateScanActionDisplayObject(actionList,iconService,nameService,ActionSelectedCommand.CanExecute());
                return new ObservableCollection<ScanActionDisplayObject>(scanAction);
            }
        }

        public ElravoMvxCommand<ScanActionDisplayObject> ActionSelectedCommand
        {
            get
            {
                // Created lazily once and then reused, so RaiseCanExecuteChanged in
                // NotifyScanResultsChanged reaches the same instance that views are bound to.
                if (actionSelectedCommand == null)
                {
                    // Executing writes a trace log entry and awaits it before ActionSelected runs.
                    // The predicate ignores its argument and allows execution only while at least
                    // one page is selected.
                    actionSelectedCommand = new ElravoMvxCommand<ScanActionDisplayObject>(
                        async (obj) =>
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "");
                            this.ActionSelected(obj);
                        },
                        (obj) => _scanResultsObject.SelectionsCount > 0);
                }
                return actionSelectedCommand;
            }
        }

        private void ActionSelected(ScanActionDisplayObject action)
        {
            // A null item, such as a call without an argument, does nothing.
            if (action == null)
            {
                return;
            }

            IScanActionDialogService service = Mvx.Resolve<IScanActionDialogService>();
            // Wraps the current selections with the construction time. The dialog calls back
            // ActionFinished or ActionCanceled on this instance, which is passed as the listener.
            ScannedData scanData = new ScannedData(this._scanResultsObject.Selections, scannedDate);
            service.Show(this, action.ScanAction, scanData);
        }
        // Service action fininshed
        public void ActionFinished(IScanActionDialogService service)
        {
            // Message
            Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage(this, ScanActedMessage.EventKind.Saved));
            // The Saved message sets the save state in the owning scan screen, which lets it be
            // left without the not-saved warning. The dialog is dismissed after publishing.
            service.Dismiss();
        }
        // Service action cancelled
        public void ActionCanceled(IScanActionDialogService service)
        {
            // Cancelling publishes nothing, so the save state held elsewhere stays as it was.
            service.Dismiss();
        }

        /// <summary>
        /// Maps each action to a display item in list order, but replaces each complete pair with
        /// one group item, placed where the first member of the pair appears. Example:
        /// [SendToEmail, SaveToSharePoint, SendEmail] gives two items. The first is the email
        /// group, with children SendEmail then SendToEmail. The second is a plain SaveToSharePoint
        /// item, because its partner is absent. The later SendEmail is skipped.
        /// </summary>
        private List<ScanActionDisplayObject> CreateScanActionDisplayObject(IEnumerable<ScanAction> actionList, IDisplayIconService iconService, IDisplayNameService nameService, bool canExecute)
        {
            var result = new List<ScanActionDisplayObject>();

            // A pair is grouped only when both members are present; a lone member stays a plain
            // item.
            bool isExistEmail = actionList.Contains(ScanAction.SendEmail) && actionList.Contains(ScanAction.SendToEmail);
            bool isExistSharepoint = actionList.Contains(ScanAction.SaveToSharePoint) && actionList.Contains(ScanAction.SaveToSharePointOnline);

            bool alreadyAddedEmail = false;
            bool alreadyAddedSharepoint = false;

            foreach (var action in actionList)
            {
                // Built for every action, but added only when no group branch below takes the
                // action.
                var actionObj = new ScanActionDisplayObject(
                                        action,
                                        nameService.Get(action),
                                        iconService.Get(action),
                                        null,
                                        canExecute,
                                        nameService.GetAutomationID(action));

                if (isExistEmail)
                {
                    // The children are added in a fixed order, whatever order the two members have
                    // in the list.
                    if (action == ScanAction.SendEmail || action == ScanAction.SendToEmail)
                    {
                        // The second member of the pair is dropped because the group already holds
                        // both.
                        if (alreadyAddedEmail)
                        {
                            continue;
                        }

                        // Multi
                        var multiAction = ScanActionMulti.SendEmailMulti;

                        // The group item takes its name, icon and automation ID from the
                        // ScanActionMulti value and gets the same enabled flag as its children.
                        var multiActionObj = new ScanActionDisplayObject(
                                                multiAction,
                                                nameService.Get(multiAction),
                                                iconService.Get(multiAction),
                                                null,
                                                null,
                                                canExecute,
                                                nameService.GetAutomationID(multiAction));

                        var childCollection = new ObservableCollection<ScanActionDisplayObject>();

                        //child
                        childCollection.Add(
                            new ScanActionDisplayObject(
                                ScanAction.SendEmail,
                                nameService.Get(ScanAction.SendEmail),
                                iconService.Get(ScanAction.SendEmail),
                                null,
                                canExecute,
                                nameService.GetAutomationID(ScanAction.SendEmail)));
                        childCollection.Add(
                            new ScanActionDisplayObject(
                                ScanAction.SendToEmail,
                                nameService.Get(ScanAction.SendToEmail),
                                iconService.Get(ScanAction.SendToEmail),
                                null,
                                canExecute,
                                nameService.GetAutomationID(ScanAction.SendToEmail)));

                        multiActionObj.Children = childCollection;
                        result.Add(multiActionObj);
                        
                        alreadyAddedEmail = true;
                        continue;
                    }
                }

                if (isExistSharepoint)
                {
                    // Same grouping as the email pair, applied to the two SharePoint actions.
                    if (action == ScanAction.SaveToSharePoint || action == ScanAction.SaveToSharePointOnline)
                    {
                        if (alreadyAddedSharepoint)
                        {
                            continue;
                        }

                        // Multi
                        var multiAction = ScanActionMulti.SaveToSharePointMulti;

                        var multiActionObj = new ScanActionDisplayObject(
                            multiAction,
                            nameService.Get(multiAction),
                            iconService.Get(multiAction),
                            null,
                            null,
                            canExecute,
                            nameService.GetAutomationID(multiAction));

                        var childCollection = new ObservableCollection<ScanActionDisplayObject>();

                        //child
                        childCollection.Add(
                            new ScanActionDisplayObject(
                                ScanAction.SaveToSharePoint,
                                nameService.Get(ScanAction.SaveToSharePoint),
                                iconService.Get(ScanAction.SaveToSharePoint),
                                null,
                                canExecute,
                                nameService.GetAutomationID(ScanAction.SaveToSharePoint)));
                        childCollection.Add(
                            new ScanActionDisplayObject(
                                ScanAction.SaveToSharePointOnline,
                                nameService.Get(ScanAction.SaveToSharePointOnline),
                                iconService.Get(ScanAction.SaveToSharePointOnline),
                                null,
                                canExecute,
                                nameService.GetAutomationID(ScanAction.SaveToSharePointOnline)));

                        multiActionObj.Children = childCollection;
                        result.Add(multiActionObj);

                        alreadyAddedSharepoint = true;
                        continue;
                    }
                }

                // Actions outside a complete pair, including repeated ones, are added as they
                // come.
                result.Add(actionObj);
            }
            return result;
        }
    }
}
