using System;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    /// <summary>
    /// IWorkflowOutputActionParts.
    /// Does not include presentation code.
    /// 
    /// 情報の出力アクション部分供給インターフェース
    /// </summary>
    internal interface IWorkflowOutputActionParts
    {
        /// <summary>
        /// Gets the filter and output jobs.
        /// any information necessary for declare workflow actions 
        /// </summary>
        /// <param name="currentWorkflow">The current workflow.</param>
        /// <returns>Tuple&lt;SerializedJob, SerializedJob&gt;.</returns>
        Tuple<SerializedJob, SerializedJob> GetFilterAndOutputJobs(Workflow currentWorkflow);
    }
}
