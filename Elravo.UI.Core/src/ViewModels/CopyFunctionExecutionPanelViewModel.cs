/*
 * Specializes the function execution panel for copy and related processing. It passes the
 * execution command, title and supply-info flag unchanged to the base panel.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// 複写／付帯処理のファンクション実行パネルを管理するクラスです。
    /// </summary>
    public class CopyFunctionExecutionPanelViewModel : FunctionExecutionPanelViewModel
    {
        public CopyFunctionExecutionPanelViewModel(ElravoMvxCommand executionCommand, string executionTitle, bool showSupplyInfo)
            : base(executionCommand, executionTitle, showSupplyInfo)
        {
        }
    }
}
