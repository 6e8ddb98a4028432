/*
 * Creates a new WebStorageServiceWrapper for each parameter, letting callers depend on the factory
 * interface rather than the concrete class.
 */
using Elravo.Libraries.Common.Cloud;

namespace Elravo.Libraries.Cloud
{
    public class WebStorageServiceWrapperFactory : IWebStorageServiceWrapperFactory
    {
        public IWebStorageServiceWrapper Create(WebStorageServiceParameter parameter)
        {
            return new WebStorageServiceWrapper(parameter);
        }
    }
}
