/*
 * Turns a message received on the named pipe into a workflow action on a background task. The
 * handler deserializes the payload according to its data type. It then either builds a workflow
 * event object or cancels a running one by ID, and finally awaits the event's Start. For the
 * lifetime of that task, a close-guard delegate is registered with the application service so that
 * closing is refused while the queue holds items. Parse failures are logged as critical and leave
 * no event to start.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.Services;


namespace Elravo.UI.Wpf.PushScan
{
    public class RequestParser
    {
        /// <summary>
        /// Returns at once because all work runs inside Task.Run, so the pipe server's callback is
        /// not held while a workflow runs to its end. Nothing awaits the task, so the caller never
        /// sees its outcome.
        /// </summary>
        public static void CommandRequestEvent(object o, SHCNamedPipeServer.DataReceivedEventArgs eventArgs)
        {
            // Captured before Task.Run so the lambda works on this object rather than on the event
            // args.
            var dataObj = eventArgs.ReceivedData;
            Task.Run(async () =>
            {
                // Registered before parsing so the guard covers the whole request, including the
                // time the workflow waits in the queue. The returned delegate is the same instance
                // later handed to RemoveCanCloseFunction, which is how that entry is found again.
                var func = AddCanCloseFunction();
                // Stays null for Cancel commands, unmatched command types and parse failures, so
                // only a successfully parsed Start request reaches workflowEvent.Start below.
                WorkflowEventBase workflowEvent = null;
                // The DataType selects the payload format: 0 carries a PushScanCommand, while 2
                // and 3 both carry a RequestCommand and differ only in the flag passed to
                // WorkflowEventManager; 4 carries a device button's RequestCommand. Other values
                // are ignored.
                switch (dataObj.DataType)
                {
                    case (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanRequest:
                        try
                        {
                            var pCommand = PushScanCommand.Deserialize(dataObj.Data);
                            switch (pCommand.Command)
                            {
                                case PushScanCommand.CommandType.StartScan:
                                    workflowEvent = new PushScanEventManager(pCommand);
                                    break;
                                case PushScanCommand.CommandType.CancelScan:
                                    // Has an effect only for an ID that a running event's Start
                                    // has already registered; the bool result is discarded here.
                                    WorkflowEventBase.Cancel(pCommand.ID);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // Catches deserialize errors and errors from the event manager's
                            // constructor alike.
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowCommandParseFailed, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { e }));
                        }
                        break;
                    case (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.WorkflowRequest:
                        try
                        {
                            var scanCommand = RequestCommand<string>.Deserialize(dataObj.Data);
                            switch (scanCommand.Command)
                            {
                                case RequestCommand<string>.CommandType.Start:
                                    workflowEvent = new WorkflowEventManager(scanCommand, false);
                                    break;
                                case RequestCommand<string>.CommandType.Cancel:
                                    WorkflowEventBase.Cancel(scanCommand.ID);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowCommandParseFailed, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { e }));
                        }
                        break;
                    case (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushWorkflowRequest:
                        try
                        {
                            var scanCommand = RequestCommand<string>.Deserialize(dataObj.Data);
                            switch (scanCommand.Command)
                            {
                                case RequestCommand<string>.CommandType.Start:
                                    workflowEvent = new WorkflowEventManager(scanCommand, true);
                                    break;
                                case RequestCommand<string>.CommandType.Cancel:
                                    WorkflowEventBase.Cancel(scanCommand.ID);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowCommandParseFailed, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { e }));
                        }

                        break;
                    case (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.ButtonWorkflow:
                        try
                        {
                            // Unlike the other cases, every successfully parsed payload creates an
                            // event; no command type is checked.
                            workflowEvent = new WorkflowEventManager(RequestCommand<ButtonWorkflowParam>.Deserialize(dataObj.Data));
                        }
                        catch (Exception e)
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkflowCommandParseFailed, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(new object[] { e }));
                        }
                        break;

                }
                if (workflowEvent != null)
                {
                    // Awaits the whole workflow, because Start returns only after the queued
                    // workflow has ended and ExitFunc has run.
                    await workflowEvent.Start();
                }

                // Runs only after Start has returned, so the guard stays registered for the full
                // workflow.
                RemoveCanCloseFunction(func);
            });
        }

        /// <summary>
        /// Each request gets its own delegate instance, so concurrent requests register separate
        /// guards that are removed independently.
        /// </summary>
        private static Func<bool> AddCanCloseFunction()
        {
            // if there is a functional workflow (busy), show a popup and deny closing.
            Func<bool> denyClosing = () =>
            {
                // The queue is read when closing is attempted, not at registration, so any queued
                // item blocks closing, including items from other requests. Example: two items
                // queued gives a count of 2, so the dialog is shown and false is returned.
                if (QueueManager.GetInstance().GetQueuedItemStatusList().Count > 0)
                {
                    ShowDenyClosingError();
                    return false;
                }
                return true;
            };
            ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(denyClosing);
            return denyClosing;
        }

        private static void RemoveCanCloseFunction(Func<bool> func)
        {
            ApplicationService.Instance.RemoveCanCloseFunctionListWithThreadSafe(func);
        }

        /// <summary>
        /// Creates a new manager and service on every call.
        /// </summary>
        private static void ShowDenyClosingError()
        {
            var errorDialogManager = new ErrorDialogManager();
            var errorMessageService = new ErrorMessageService();

            errorDialogManager.ShowError(errorMessageService.GetPushScanSettingDenyClosingErrorInfo());
        }
    }
}
