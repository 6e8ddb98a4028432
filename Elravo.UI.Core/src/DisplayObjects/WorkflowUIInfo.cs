/*
 * Pairs a workflow with whether it is a push workflow, found by checking its UUID against the
 * stored push workflow ID list.
 */
using System;
using System.Linq;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.DisplayObjects
{
    public class WorkflowUIInfo
    {
        public Workflow Workflow { get; set; }
        public bool IsPushWorkflow { get; set; }

        public static WorkflowUIInfo CreateWorkflowUIInfo(Workflow workflow)
        {
            // A null workflow yields default info (null Workflow, IsPushWorkflow false) without
            // resolving any service.
            if (workflow == null)
            {
                return new WorkflowUIInfo();
            }

            var xmlService = Mvx.Resolve<ISettingStoreToXMLService>();
            var settingStoreService = Mvx.Resolve<ISettingStoreService>();

            var idList = WorkflowManager.GetAllPushWorkflowIdList(xmlService, settingStoreService);
            // Workflows without a UUID are never push workflows.
            var bIsPushWf = (workflow.HasUuid && idList.Contains(workflow.Uuid));

            return new WorkflowUIInfo { Workflow = workflow, IsPushWorkflow = bIsPushWf };
        }

    }
}
