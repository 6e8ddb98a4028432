/*
 * Defines byte-sized result codes for the workflow service, grouped by value range into success,
 * error and system-error bands.
 */
using AppControl;
using Elravo.UI.Shared.Wpf;
using System.IO.Pipes;
using System.Security.Principal;
using WorkflowCommand.Common;

namespace Elravo.UI.PushWorkflow
{
    #region WFService
    public enum WorkflowServiceStatus : byte
    {
        // 正常：128=0x80 以下
        Success = 0,
        // エラー：128（0x80）以上
        ErrorGeneral = 128, ErrorNotFoundItem, ErrorPreexecution,
        // システム：192（0xC0）以上
        ErrorInvalidProtocol = 192, ErrorServiceNotFound, ErrorConnectionFailure
    }
    #endregion WFService
}
