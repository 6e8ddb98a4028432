/*
 * Connects to an FTP or FTPS server and either checks that a login works or uploads a list of
 * local files into an "Exemplar" subfolder of the server's working directory. The constructor
 * builds one AsyncFtpClient from the server setting: it decrypts the stored password, applies
 * timeouts and turns on explicit TLS when asked. Each public method connects on its own and always
 * disconnects in its finally block, so calls can come in any order and the client is left
 * disconnected between them. Failures are returned as an ElravoErrorInfo with a status code rather
 * than thrown.
 */
using System;
using System.IO;
using System.Security.Authentication;
using System.Threading.Tasks;
using FluentFTP;
using FluentFTP.Exceptions;
using MailKit.Net.Smtp;
using System.Collections.Generic;
using System.Threading;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop.Util;

namespace Elravo.Libraries.WinDesktop.FTP
{
    /// <summary>
    /// FTPクライアントのラッパークラスです。
    /// </summary>
    public class FTPServiceWrapper : Elravo.Libraries.Common.FTP.IFTPServiceWrapper
    {
        /// <summary>
        /// Shared by both methods; it is created once per wrapper, so the server, credentials and
        /// config are fixed when the wrapper is built.
        /// </summary>
        private AsyncFtpClient _ftpClient;

        public FTPServiceWrapper(FtpServerSetting ftpServerSetting)
        {
            var encryptServiceRepository = RDI.Resolve<IEncryptionService>();
            // An empty stored password becomes string.Empty; otherwise its bytes are decrypted by
            // the IEncryptionService resolved from RDI.
            var decryptFtpServerPassword = ftpServerSetting.FtpPassword.IsEmpty ?
                                               string.Empty : encryptServiceRepository.Decrypt(ftpServerSetting.FtpPassword.ToByteArray());

            // With no user name the client is built without credentials, so the decrypted password
            // is not used.
            this._ftpClient = string.IsNullOrEmpty(ftpServerSetting.FtpUserName)
                                  ? new AsyncFtpClient(ftpServerSetting.FtpAddress, ftpServerSetting.FtpPort)
                                  : new AsyncFtpClient(ftpServerSetting.FtpAddress, ftpServerSetting.FtpUserName,
                                                       decryptFtpServerPassword, ftpServerSetting.FtpPort);

            if (ftpServerSetting.FtpShouldUseTimeoutSetting)
            {
                // The settings hold seconds and FluentFTP expects milliseconds, so a connect
                // timeout of 30 becomes 30000.
                this._ftpClient.Config.ConnectTimeout = ftpServerSetting.FtpConnectTimeout * 1000;
                this._ftpClient.Config.DataConnectionConnectTimeout = ftpServerSetting.FtpUploadTimeout * 1000;
            }

            if (ftpServerSetting.FtpShouldUseSsl)
            {
                // Explicit mode connects in plain text and then upgrades the control channel to
                // TLS.
                this._ftpClient.Config.EncryptionMode = FtpEncryptionMode.Explicit;
            }
        }
        public async Task<ElravoErrorInfo> VerifyConnection(CancellationToken token)
        {
            try
            {
                // On success the finally block disconnects again, so this only tests connection
                // and login.
                await this._ftpClient.Connect(token).ConfigureAwait(false);
                return new ElravoErrorInfo(new ElravoCoreException(ElravoCoreErrorCode.SUCCESS));
            }
            catch (OperationCanceledException e)
            {
                return new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.FTP_OP_ERROR_30));
            }
            catch (FtpAuthenticationException e)
            {
                return new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.FTP_OP_ERROR_31));
            }
            catch (FtpInvalidCertificateException e)
            {
                return new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.FTP_OP_ERROR_CERTIFICATE));
            }
            catch (AuthenticationException e)
            {
                return new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.FTP_OP_ERROR_CERTIFICATE));
            }
            catch (Exception e)
            {
                return new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.FTP_OP_ERROR_23));
            }
            finally
            {
                if (this._ftpClient.IsConnected)
                {
                    await this._ftpClient.Disconnect().ConfigureAwait(false);
                }
            }
        }
        public async  Task<ElravoErrorInfo> UploadFile(
            FtpServerSetting ftpServerSetting, bool shouldOverwrite, FileNameRule fileNameRule,
            List<string> fileList, Action<int, int> progressCallback, CancellationToken token)
        {
            try
            {
                
                await this._ftpClient.Connect(token).ConfigureAwait(false);

                // Example: a working directory of "/home/u" becomes "/home/u/", then
                // "/home/u/Exemplar".
                var remoteDir = this._ftpClient.GetWorkingDirectory(token).Result;
                if (!remoteDir.EndsWith("/"))
                {
                    remoteDir += "/";
                }

                remoteDir += "Exemplar";
                if (!this._ftpClient.DirectoryExists(remoteDir, token).Result)
                {
                    await this._ftpClient.CreateDirectory(remoteDir, token).ConfigureAwait(false);
                }

                int currentNum = 1;
                int TotalCount = fileList.Count;
                foreach (var localFilePath in fileList)
                {
                    var fileName = Path.GetFileName(localFilePath);
                    var remoteFilePath = remoteDir + "/" + fileName;
                    var resultName = fileName;

                    // Without overwrite, candidate names are asked for with count 1, 2, 3… until
                    // one is free; each candidate comes from the original name, not from the
                    // previous candidate.
                    if (shouldOverwrite == false)
                    {
                        var count = 1;
                        while (this._ftpClient.FileExists(remoteDir + "/" + resultName, token).Result)
                        {
                            resultName = FileNameRuleService.GetFileNameByFileNameRule(fileName, fileNameRule, count);
                            count++;
                        }
                        fileName = resultName;
                        remoteFilePath = remoteDir + "/" + fileName;
                    }

                    // Overwrite is passed even when overwriting was refused, because the name was
                    // already made unique above; the target folder is not created here and the
                    // upload is not verified.
                    var uploadResult = await this._ftpClient.UploadFile(
                        localFilePath, remoteFilePath,
                        FtpRemoteExists.Overwrite, 
                        false, FtpVerify.None,
                        progress:null,
                        token).ConfigureAwait(false);

                    if (uploadResult != FtpStatus.Success)
                    {
                        // The first upload that does not report Success ends the loop, so later
                        // files are not sent and earlier ones stay on the server.
                        return new ElravoErrorInfo(new ElravoCoreException(ElravoCoreErrorCode.FTP_OP_ERROR_23));
                    }
                    // Called only after a successful upload; with three files it receives (1,3),
                    // (2,3) and (3,3).
                    progressCallback.Invoke(currentNum, TotalCount);
                    currentNum++;
                }
                return new ElravoErrorInfo(new ElravoCoreException(ElravoCoreErrorCode.SUCCESS));
            }
            catch (OperationCanceledException e)
            {
                return new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.FTP_OP_ERROR_30));
            }
            catch (Exception e)
            {
                // Upload errors use FTP_OP_ERROR_32, while VerifyConnection uses FTP_OP_ERROR_23
                // for its general failures.
                return new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.FTP_OP_ERROR_32));
            }
            finally
            {
                if (this._ftpClient.IsConnected)
                {
                    await this._ftpClient.Disconnect().ConfigureAwait(false);
                }
            }
        }
    }
}
