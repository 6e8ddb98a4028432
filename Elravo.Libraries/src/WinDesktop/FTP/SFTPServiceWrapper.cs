/*
 * Wraps an SSH.NET SftpClient to test a server connection and to upload local files into a fixed
 * subdirectory of the login directory. The constructor decrypts the stored password through the
 * registered encryption service and builds the client, setting timeouts when the settings ask for
 * them. Both public methods connect, do their work and disconnect in finally, so the client is not
 * left connected between calls. Library exceptions are turned into ElravoErrorInfo codes rather
 * than thrown.
 */
using Elravo.Common.DI;
using Elravo.Libraries.Common.FTP;
using Elravo.Libraries.Common.Util;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Renci.SshNet.Common;
using Elravo.Libraries.WinDesktop.Util;
using Renci.SshNet;
using System.IO;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;

namespace Elravo.Libraries.WinDesktop.FTP {
  public class SFTPServiceWrapper : IFTPServiceWrapper {

    private SftpClient _sftpClient;

    public SFTPServiceWrapper (FtpServerSetting ftpServerSetting)
    {
      var encryptionService = RDI.Resolve<IEncryptionService>();
      // An empty stored password gives an empty string without calling the decryption service.
      var password = (!ftpServerSetting.FtpPassword.IsEmpty)? encryptionService.Decrypt(ftpServerSetting.FtpPassword.ToByteArray()):string.Empty;

      _sftpClient = new SftpClient(ftpServerSetting.FtpAddress, ftpServerSetting.FtpPort, ftpServerSetting.FtpUserName, password);

      // Both values are read as seconds; without this flag the client keeps the library's default
      // timeouts.
      if(ftpServerSetting.FtpShouldUseTimeoutSetting)
      {
        _sftpClient.ConnectionInfo.Timeout = TimeSpan.FromSeconds(ftpServerSetting.FtpConnectTimeout);
        _sftpClient.OperationTimeout = TimeSpan.FromSeconds(ftpServerSetting.FtpUploadTimeout);
      }
      
    }

    public async Task<ElravoErrorInfo> VerifyConnection (CancellationToken token)
    {
      try {
        // The catch order matters: cancellation and the specific SSH and TLS exceptions must come
        // before the general Exception, or every failure would map to FTPFailed.
        await _sftpClient.ConnectAsync(token).ConfigureAwait (false);
        return new ElravoErrorInfo(new ElravoCoreException(ElravoCoreErrorCode.FTPSuccess));
      }
      catch(OperationCanceledException e) {
        return new ElravoErrorInfo (new ElravoCoreException (e, ElravoCoreErrorCode.FTPCancelError));
      }
      catch (SshAuthenticationException e) {
        return new ElravoErrorInfo (new ElravoCoreException (e, ElravoCoreErrorCode.FTPAuthenticationError));
      }
      catch (SshConnectionException e) {
        return new ElravoErrorInfo (new ElravoCoreException (e, ElravoCoreErrorCode.FTPConnectionFailed));
      }
      catch (AuthenticationException e) {
        return new ElravoErrorInfo (new ElravoCoreException (e, ElravoCoreErrorCode.FTPConnectionFailed));
      }
      catch (Exception e) {
        return new ElravoErrorInfo (new ElravoCoreException (e, ElravoCoreErrorCode.FTPFailed));
      }
      finally {
        if (_sftpClient.IsConnected) {
          _sftpClient.Disconnect ();
        }
      }
    }

    public async Task<ElravoErrorInfo> UploadFile (FtpServerSetting ftpServerSetting, bool shouldOverwrite, FileNameRule fileNameRule, List<string> fileList, Action<int, int> progressCallback, CancellationToken token)
    {
      try {
        await _sftpClient.ConnectAsync (token).ConfigureAwait (false);

        // Read after connecting, so this is the server's starting directory; e.g. "/home/u"
        // becomes "/home/u/Fabrikam".
        var remoteDir = _sftpClient.WorkingDirectory;
        if (!remoteDir.EndsWith ("/"))
          remoteDir += "/";
        remoteDir += "Fabrikam";

        // .Result blocks on the async check; only the last path level is created if it is missing.
        if (!_sftpClient.ExistsAsync (remoteDir, token).Result) {
          await _sftpClient.CreateDirectoryAsync (remoteDir, token).ConfigureAwait (false);
        }

        // Starts at 1 so the first callback after a completed upload reports (1, total).
        var fileUploadCount = 1;
        var fileTotalCount = fileList.Count;

        // Loop through the files and upload them to the FTP server
        foreach(var fileItem in fileList)
        {
          // Remote file
          var remoteFileName = Path.GetFileName (fileItem);
          var remoteFile = remoteDir + "/" + remoteFileName;

          // Candidate file name
          var localFile = remoteFileName;

          // Rename the file while a file of the same name exists on the server, to avoid overwriting it.
          if (!shouldOverwrite) {
            // Each candidate comes from the original name plus a rising counter (1, 2, ...), not
            // from the previous candidate; the loop stops at the first name the server does not
            // have.
            int renameCount = 1;
            while (_sftpClient.ExistsAsync (remoteDir + "/" + localFile, token).Result) {
              localFile = FileNameRuleService.GetFileNameByFileNameRule (remoteFileName, fileNameRule, renameCount);
              ++renameCount;
            }
            remoteFileName = localFile;
            remoteFile = remoteDir + "/" + remoteFileName;
          }

          // Upload the file
          using (var fileStream = File.OpenRead (fileItem)) {
            // The upload runs synchronously; cancellation is checked only after a whole file is
            // sent, so a file already sent stays on the server.
            _sftpClient.UploadFile (fileStream, remoteFile);
            token.ThrowIfCancellationRequested ();
          }
          // A file missing after upload stops the whole batch with FTPFailed; the remaining files
          // are skipped and no progress is reported for this one.
          if (!_sftpClient.ExistsAsync (remoteFile, token).Result) {
            return new ElravoErrorInfo (new ElravoCoreException (ElravoCoreErrorCode.FTPFailed));
          }

          // Report the progress after the file is uploaded to the FTP server
          progressCallback (fileUploadCount, fileTotalCount);
          ++fileUploadCount;
        }
        // All files have been successfully uploaded to the FTP server.
        return new ElravoErrorInfo (new ElravoCoreException (ElravoCoreErrorCode.FTPSuccess));
      }
      catch (OperationCanceledException e) {
        // Cancellation from any awaited call or token check maps to FTPCancelError; every other
        // error here maps to FTPError, unlike VerifyConnection's FTPFailed.
        return new ElravoErrorInfo (new ElravoCoreException (e, ElravoCoreErrorCode.FTPCancelError));
      }
      catch (Exception e) {
        return new ElravoErrorInfo (new ElravoCoreException (e, ElravoCoreErrorCode.FTPError));
      }
      finally {
        if (_sftpClient.IsConnected) {
          _sftpClient.Disconnect ();
        }
      }
    }
  }
}
