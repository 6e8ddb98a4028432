// Written from their caller (ApplicationService.Initialize, run at every start): the start-up updates of the stored
// devices and of the workflows' name rules.
using System;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Log;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Marks the stored devices that are high-end models (DeviceContext.UpdateIsHighEndModel, the rule the device
    /// search applies when it reads a scan capability) and saves those that change, so that devices registered before
    /// the rule existed get the high-end screens too.
    /// </summary>
    public class CheckHighEndModelService : ICheckHighEndModelService
    {
        public void CheckHighEndModel()
        {
            var deviceManager = ApplicationService.Instance.DeviceManager;
            if (deviceManager == null)
            {
                return;
            }
            foreach (var context in deviceManager.DeviceHistoryList)
            {
                if (context?.ScanCapability == null || context.DeviceInfoCapability == null || context.DeviceInfoCapability.IsHighEndModel)
                {
                    continue;
                }
                try
                {
                    context.UpdateIsHighEndModel();
                    if (context.DeviceInfoCapability.IsHighEndModel)
                    {
                        // Saved off the calling (UI) thread: the start waits for it without blocking the save's own
                        // continuations.
                        Task.Run(() => deviceManager.UpdateDeviceContextAsync(context)).GetAwaiter().GetResult();
                    }
                }
                catch (Exception e)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.ErrorMessageOutput, "CheckHighEndModel failed for a stored device.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
                }
            }
        }
    }

    /// <summary>
    /// The start-up update of the insert-name rules from the workflows. The rules are kept in the workflows' own file
    /// name rules in this version, and no older insert-name store is written by any part of the program, so there is
    /// nothing to carry over: both calls leave the rules as they are.
    /// </summary>
    public class UpdateInsertNameRuleService : IUpdateInsertNameRuleService
    {
        public void UpdateInsertNameRule()
        {
        }

        public FileNameRule UpdateFileNameRule(FileNameRule fileNameRule, Workflow workflow, bool isAdvancedMode)
        {
            return fileNameRule;
        }
    }
}
