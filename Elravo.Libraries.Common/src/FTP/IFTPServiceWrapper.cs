/*
 * Verifies an FTP connection and uploads a list of files using a server setting and a naming rule.
 * Progress is reported as two ints and results as error info.
 */
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.FTP
{
    public interface IFTPServiceWrapper
    {
        Task<ElravoErrorInfo> VerifyConnection(CancellationToken token);
        Task<ElravoErrorInfo> UploadFile(FtpServerSetting ftpServerSetting, bool shouldOverwrite, FileNameRule fileNameRule, List<string> fileList, System.Action<int, int> progressCallback, CancellationToken token);
    }
}
