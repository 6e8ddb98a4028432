using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Updates insert name and file name rules from workflows; UpdateFileNameRule returns the rule
    /// after the update.
    /// </summary>
    public interface IUpdateInsertNameRuleService
    {
        /// <summary>
        ///     ワークフローからインサート名ルールを更新する
        /// </summary>
        void UpdateInsertNameRule();

        /// <summary>
        ///     ファイル名ルールを更新する
        /// </summary>
        /// <param name="fileNameRule">更新前のファイル名ルール</param>
        /// <param name="workflow">ワークフロー</param>
        /// <param name="isAdvancedMode">上級モードを設定するならtrue。それ以外ならfalse。</param>
        /// <returns>更新後のファイル名ルール</returns>
        FileNameRule UpdateFileNameRule(FileNameRule fileNameRule, Workflow workflow, bool isAdvancedMode);
    }
}
