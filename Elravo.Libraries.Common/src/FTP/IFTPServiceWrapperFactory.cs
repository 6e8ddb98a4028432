/*
 * Creates an FTP service wrapper from an FtpServerSetting.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Common.FTP
{
    public interface IFTPServiceWrapperFactory
    {
        IFTPServiceWrapper Create(FtpServerSetting ftpServerSetting);
    }
}
