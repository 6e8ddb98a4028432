/*
 * Works out which of Print, Scan and Copy to offer for a device. GetFunctionList starts from those
 * three and then does one of two things. With no capability data it drops Copy. Otherwise it keeps
 * only the functions the device reports, after TransformFunctionType maps each reported
 * SupportFunction onto a Function. GetWFLFunctionList reuses that result and removes Print.
 */
using System.Collections.Generic;
using System.Linq;

using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

using SupportFunction = Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction;

namespace Elravo.UI.Mac.Services;

public class FunctionListService : IFunctionListService
{
    public IEnumerable<Function> GetFunctionList(DeviceInfoCapability deviceInfoCapability, ServiceInformation serviceInformation = null)
    {
        var functionList = new List<Function>() { Function.Print, Function.Scan, Function.Copy };

        if (deviceInfoCapability == null)
        {
            // With no device capability, the result is Print and Scan only.
            functionList.Remove(Function.Copy);

            return functionList;
        }
        // Select is deferred, so the mapping runs only when the Intersect result is enumerated.
        // Intersect also removes duplicates and keeps the base order Print, Scan, Copy. Example: a
        // device reporting Scan and Fax yields only Scan, because Fax is not in the base list.
        var deviceSupportedFunctions = deviceInfoCapability.SupportedFunctionsList.Select((SupportFunction e) =>
        {
            return TransformFunctionType(e);
        });
        return functionList.Intersect(deviceSupportedFunctions);
    }

    public IEnumerable<Function> GetWFLFunctionList(DeviceInfoCapability deviceInfoCapability)
    {
        // ToList materializes the lazy intersection so that Remove can edit it.
        var functionList = GetFunctionList(deviceInfoCapability).ToList();

        if (functionList.Contains(Function.Print))
        {
            functionList.Remove(Function.Print);
        }

        return functionList;
    }

    private Function TransformFunctionType(SupportFunction function)
    {
        switch (function)
        {
            case DeviceInfoCapability.Types.SupportFunction.Print://DeviceInfoCapability.SupportFunction::PRINT：
                return Function.Print;
            case DeviceInfoCapability.Types.SupportFunction.Scan://DeviceInfoCapability.SupportFunction::SCAN：
                return Function.Scan;
            case DeviceInfoCapability.Types.SupportFunction.Fax://DeviceInfoCapability.SupportFunction::FAX：
                return Function.Fax;
            case DeviceInfoCapability.Types.SupportFunction.Copy://DeviceInfoCapability.SupportFunction::COPY：
                return Function.Copy;
            // Any value without a case of its own maps to None, which the intersection then
            // drops.
            default://DeviceInfoCapability.SupportFunction::UNKNOWN or IsSupport=false：
                return Function.None;
        }
    }
}
