/*
 * Shows the cloud-save error dialog: the error code (an unknown cloud error by default) is tagged
 * with the save-to-cloud function code, turned into display info for the current device by the
 * resolved error message service, then handed with the optional callback to a new
 * ErrorDialogManager.
 */
using Elravo.Common.Error;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;
using System;

namespace Elravo.UI.Core.Services.Cloud
{
    /// <summary>
    /// クラウドサービスの連携でエラーが発生した時に表示するダイアログのサービスクラスです。
    /// </summary>
    public static class CloudErrorDialogService
    {
        /// <summary>
        /// クラウド連携エラーダイアログの表示
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="action"></param>
        public static void ShowErrorMessage(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ErrCloudServiceUnknown, Action action = null)
        {
            var code = errorCode.SetFunctionCode( FunctionCode.SaveFileToCloud );
            ErrorInfo info = Mvx.Resolve<IErrorMessageService>().GetSaveFileToCloudErrorInfo( code, ApplicationService.Instance.CurrentDevice );
            new ErrorDialogManager().ShowError( info, action );
        }
    }
}
