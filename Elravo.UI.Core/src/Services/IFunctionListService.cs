/*
 * Lists the Functions available for a device's capabilities; service information is optional. A
 * separate call lists the workflow functions.
 */
using Elravo.Common.Descriptor.Device;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
	public interface IFunctionListService
	{
		IEnumerable<Function> GetFunctionList(DeviceInfoCapability deviceInfoCapability, ServiceInformation serviceInformation = null);
		IEnumerable<Function> GetWFLFunctionList(DeviceInfoCapability deviceInfoCapability);
    }
}
