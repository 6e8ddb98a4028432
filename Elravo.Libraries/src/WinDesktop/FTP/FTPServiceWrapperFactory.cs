using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.FTP;

namespace Elravo.Libraries.WinDesktop.FTP
{
    public class FTPServiceWrapperFactory : IFTPServiceWrapperFactory
    {
        public IFTPServiceWrapper Create(FtpServerSetting ftpServerSetting)
        {
            // The SFTP service type gets SFTPServiceWrapper, and every other type (FTP, FTPS) gets
            // FTPServiceWrapper.
            return ftpServerSetting.FtpServiceType == FtpServerSetting.Types.FtpServiceType.SFTP
                       ? new SFTPServiceWrapper(ftpServerSetting)
                       : new FTPServiceWrapper(ftpServerSetting);
        }
    }
}
