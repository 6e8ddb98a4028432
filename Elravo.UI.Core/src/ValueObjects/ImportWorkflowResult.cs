using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Result class of workflow import
    /// </summary>
    public class ImportWorkflowResult
    {
        #region インスタンスの生成/破棄

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="importWorkflowState">State at the time of import</param>
        /// <param name="workflow">Workflow to import</param>
        /// <param name="file">The file to be imported</param>
        private ImportWorkflowResult(ImportWorkflowState importWorkflowState, Workflow workflow, IFile file)
        {
            // The constructor is private, so instances come only from SuccessResult or
            // FailureResult.
            ImportWorkflowState = importWorkflowState;
            Workflow = workflow;
            File = file;
        }

        /// <summary>
        /// Create an instance of <see cref="ImportWorkflowResult"/> whose <see cref="ImportWorkflowState"/> is <see cref="ImportWorkflowState.Success"/>.
        /// </summary>
        /// <param name="workflow">Workflow to import</param>
        /// <param name="file">The file to be imported</param>
        /// <returns>The import result generated</returns>
        public static ImportWorkflowResult SuccessResult(Workflow workflow, IFile file)
        {
            // A success result always carries the Success state together with the workflow.
            return new ImportWorkflowResult(ImportWorkflowState.Success, workflow, file);
        }

        /// <summary>
        /// Create an instance of <see cref="ImportWorkflowResult"/> for a failed import.
        /// </summary>
        /// <param name="importWorkflowState">State of import</param>
        /// <param name="file">The file to be imported</param>
        /// <returns> generated import result instance</returns>
        public static ImportWorkflowResult FailureResult(ImportWorkflowState importWorkflowState, IFile file)
        {
            // Workflow is always null on failure. The given state is not checked, so passing
            // Success here would produce a success result with no workflow.
            return new ImportWorkflowResult(importWorkflowState, null, file);
        }

        #endregion

        #region プロパティ/フィールド

        /// <summary>
        /// Status of import result
        /// </summary>
        public ImportWorkflowState ImportWorkflowState { get; }

        /// <summary>
        /// Import Workflow
        /// </summary>
        public Workflow Workflow { get; }

        /// <summary>
        /// File selected for import
        /// </summary>
        public IFile File { get; }

        #endregion
    }
}
