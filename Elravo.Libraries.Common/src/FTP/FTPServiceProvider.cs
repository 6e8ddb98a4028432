/*
 * Checks the connection to an FTP server and uploads files through a wrapper that is built once
 * per instance from the server settings. Outcomes are recorded through SetLastErrorInfo, not
 * thrown. Each method awaits the wrapper and stores the ElravoErrorInfo it returns. An
 * ElravoCoreException is stored as it is. Any other exception is first logged as a critical dump
 * and then converted under this class's FunctionCode.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Common.FTP
{
    public class FTPServiceProvider : ErrorBase
    {
        /// <summary>
        /// Created in the constructor by the factory that RDI resolves, using the setting passed
        /// there, and shared by both async methods.
        /// </summary>
        readonly IFTPServiceWrapper ftpServiceWrapper;
        public FTPServiceProvider(FtpServerSetting setting)
        {
            ftpServiceWrapper = RDI.Resolve<IFTPServiceWrapperFactory>().Create(setting);
        }

        protected override FunctionCode FunctionCode
        {
            get
            {
                return FunctionCode.FTPServiceProvider;
            }
        }

        /// <summary>
        /// 指定したサーバに接続できるかチェックします。
        /// 構成情報をもとに接続できるかだけチェックして、クローズします。
        /// </summary>
        /// <param name="cancelSource">キャンセル要求元</param>
        /// <returns>タスク</returns>
        public async Task VerifyConnectionAsync(CancellationTokenSource cancelSource)
        {
            try
            {
                // cancelSource.Token is read inside the try, so a null cancelSource lands in the
                // general catch and is recorded rather than thrown.
                ElravoErrorInfo verifyConnectionResult = await ftpServiceWrapper.VerifyConnection(cancelSource.Token).ConfigureAwait(false);
                SetLastErrorInfo(verifyConnectionResult);
            }
            catch (ElravoCoreException ex)
            {
                SetLastErrorInfo(ex);
            }
            catch (Exception ex)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Dump, "Exception in VerifyConnectionAsync", LogOutput.TypeCritical, null, LogOutput.oc(ex)).ConfigureAwait(false);
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode, MajorCode.Undefined, MinorCode.Undefined));
            }
        }

        /// <summary>
        /// FTP転送メソッドを実行します。
        /// </summary>
        /// <param name="setting">サーバ設定情報</param>
        /// <param name="shouldOverwrite">上書きをしない場合、同名ファイルがFTPサーバに存在するとき、ファイル名に番号を付加します</param>
        /// <param name="fileNameRule">FileNameRule</param>
        /// <param name="fileList">ファイルリスト</param>
        /// <param name="progressCallback">プログレスコールバック(PageCount, TotalPageCount)</param>
        /// <param name="cancelSource">キャンセル要求元</param>
        /// <returns>タスク</returns>
        public async Task UploadAsync(FtpServerSetting setting, bool shouldOverwrite, FileNameRule fileNameRule, List<string> fileList, Action<int, int> progressCallback, CancellationTokenSource cancelSource)
        {
            try
            {
                // The setting passed to this call is the one handed to UploadFile;
                // progressCallback and the token are passed through unchanged.
                ElravoErrorInfo uploadFileResult = await ftpServiceWrapper.UploadFile(setting, shouldOverwrite, fileNameRule, fileList, progressCallback, cancelSource.Token).ConfigureAwait(false);
                SetLastErrorInfo(uploadFileResult);
            }
            catch (ElravoCoreException ex) when (ex.elravoCoreErrorCode == ElravoCoreErrorCode.AcquireFtpServerAccessRight)
            {
                // Access-right failures record only the error code, without the exception's
                // details. This filtered catch has to stay ahead of the general
                // ElravoCoreException catch, which would otherwise take these exceptions first.
                SetLastErrorInfo(ElravoCoreErrorCode.AcquireFtpServerAccessRight);
            }
            catch (ElravoCoreException ex)
            {
                SetLastErrorInfo(ex);
            }
            catch (Exception ex)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Dump, "Exception in UploadAsync", LogOutput.TypeCritical, null, LogOutput.oc(ex)).ConfigureAwait(false);
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode, MajorCode.Undefined, MinorCode.Undefined));
            }
        }
    }
}
