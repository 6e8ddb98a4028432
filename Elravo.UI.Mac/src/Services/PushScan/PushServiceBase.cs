/*
 * Base for push-scan services that run one workflow through the shared QueueManager and report to
 * the user through UserNortificationService. StartWorkflow drives the sequence: it checks the save
 * location, asks the subclass for the workflow, enqueues it with the subclass's state and progress
 * callbacks, and waits for a terminal state. Subclasses supply those four abstract steps. They
 * share the device info, scan type and error code fields, which the callbacks can fill while the
 * queue runs. Static helpers report whether the queue holds any item and show the deny-closing
 * error dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.WF;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services.PushScan
{
    public abstract class PushServiceBase
    {
        protected DeviceInfoCapability deviceInfo;
        protected ElravoCoreErrorCode errorCode;
        protected List<string> imagePathList;
        protected ScanType type;

        protected PushServiceBase(DeviceInfoCapability deviceInfoCapability, ScanType type)
        {
            deviceInfo = deviceInfoCapability;
            this.type = type;
        }

        /// <summary>
        /// Completes only after the queued workflow reports Canceled, Succeeded or Failed; if none
        /// of those states arrives, the returned task does not complete. When ExistSaveFolder is
        /// false it returns at once without queuing anything. Any exception from creating or
        /// enqueuing the workflow is swallowed.
        /// </summary>
        public async Task StartWorkflow()
        {
            //保存先確認
            if (ExistSaveFolder())
            {
                ManualResetEvent mre = null;
                try
                {
                    var workflow = CreateWorkflow();
                    mre = new ManualResetEvent(false);
                    //実行
                    QueueManager.GetInstance().Enqueue(workflow,
                                                       state =>
                                                       {
                                                           try
                                                           {
                                                               WorkflowStateCallback(state);
                                                           }
                                                           catch (Exception)
                                                           {
                                                               // ignored
                                                           }
                                                           finally
                                                           {
                                                               // Signalling sits in finally so the waiting task is
                                                               // released on a terminal state even when the
                                                               // subclass callback throws; Pending and other states
                                                               // leave the event unset.
                                                               switch (state.State)
                                                               {
                                                                   case WorkflowState.WorkflowCanceled:
                                                                   case WorkflowState.WorkflowSucceeded:
                                                                   case WorkflowState.WorkflowFailed:
                                                                       mre.Set();
                                                                       break;
                                                               }
                                                           }
                                                       },
                                                       WorkflowProgressCallback);
                    // WaitOne blocks, so it runs on a pool thread and the caller awaits that task
                    // instead of blocking its own thread.
                    await Task.Run(() => mre.WaitOne());
                }
                catch (Exception)
                {
                    // ignored
                }
                finally
                {
                    // Still null when CreateWorkflow threw before the event was created.
                    mre?.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存先の確認処理
        /// </summary>
        protected abstract bool ExistSaveFolder();

        protected abstract Elravo.Common.Descriptor.Workflow.Workflow CreateWorkflow();

        protected abstract void WorkflowStateCallback(WorkflowStateResult state);

        protected abstract void WorkflowProgressCallback(WorkflowProgress progress);

        protected void NotifyEvent(PushServiceUserNotificationInfo notificationInfo)
        {
            UserNortificationService.GetInstance().Notify(notificationInfo);
        }

        public static bool IsScanning()
        {
            // True whenever the queue's status list has at least one entry.
            return QueueManager.GetInstance().GetQueuedItemStatusList().Count() != 0;
        }


        public static void ShowDenyClosingError()
        {
            var dialogManager = new ErrorDialogManager();
            var service = new ErrorMessageService();
            dialogManager.ShowError(service.GetPushScanSettingDenyClosingErrorInfo(), null);
        }

        /// <summary>
        /// Virtual so subclasses can return a richer info type; a null subTitle is replaced by the
        /// device-derived default from CreateSubTitle.
        /// </summary>
        protected virtual PushServiceUserNotificationInfo CreateNotification(string title, string informativeText, PushServiceUserNotificationInfo.PushServiceNotificationState state, string subTitle = null)
        {
            return new PushServiceUserNotificationInfo(title, CreateSubTitle(subTitle), informativeText, state);
        }

        protected string CreateSubTitle(string subTitle)
        {
            if (subTitle == null)
            {
                var vendorName = deviceInfo.VendorName;
                // Strips the vendor name plus a space from the model name; e.g. vendor "V" and
                // model "V M1" give "M1". Replace removes every occurrence, not only a leading
                // one.
                subTitle = deviceInfo.ModelName.Replace(vendorName + " ", string.Empty);
            }

            return subTitle;
        }
    }
}
