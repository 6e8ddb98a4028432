/*
 * Builds a new WebStorageServiceWrapper on each Create call, behind the factory interface.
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
