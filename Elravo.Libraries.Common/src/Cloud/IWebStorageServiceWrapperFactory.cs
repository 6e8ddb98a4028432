/*
 * Builds a web storage service wrapper from a WebStorageServiceParameter.
 */
namespace Elravo.Libraries.Common.Cloud
{
    public interface IWebStorageServiceWrapperFactory
    {
        IWebStorageServiceWrapper Create(WebStorageServiceParameter parameter);
    }
}
