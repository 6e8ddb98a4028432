using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.FTP;

namespace Elravo.Libraries.WinDesktop.FTP
{
    public class FTPServiceWrapperFactory : IFTPServiceWrapperFactory
    {
        public IFTPServiceWrapper Create(FtpServerSetting ftpServerSetting)
        {
            // The FTPS service type gets SFTPServiceWrapper, and every other type gets
            // FTPServiceWrapper.
            return ftpServerSetting.FtpServiceType == FtpServerSetting.Types.FtpServiceType.Ftps
                       ? new SFTPServiceWrapper(ftpServerSetting)
                       : new FTPServiceWrapper(ftpServerSetting);
        }
    }
}
