/*
 * Decides which of Print, Scan and Copy the app offers for a device. Without device capability,
 * the result depends only on the default settings. With it, the app's own list minus the hidden
 * functions is intersected with the device's supported functions. The workflow variant reuses that
 * result and drops Print.
 */
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    public class FunctionListService : IFunctionListService
    {
       public IEnumerable<Function> GetFunctionList(DeviceInfoCapability deviceInfoCapability, ServiceInformation serviceInformation = null)
       {
           var changeDefaultService = new ChangeDefaultService();
           var functions = new List<Function>()
               {Function.Print, Function.Scan, Function.Copy};

           // Without device info, the result is either empty, when the select-device button is
           // hidden, or Print and Scan with Copy removed.
           if (deviceInfoCapability == null)
           {
               if (changeDefaultService.ShouldHideSelectDeviceButton())
               {
                   return new List<Function>();
               }
               functions.Remove(Function.Copy);
               return functions;
           }
           
           // This mapping is deferred and runs only when the returned sequence is enumerated. FAX
           // and unknown values map to Functions that the app list never holds, so they drop out
           // of the intersection.
           var supportedDeviceFunctions = deviceInfoCapability.SupportedFunctionsList
               .Select(e => TransformFunctionType(e));

           foreach (var v in changeDefaultService.GetHiddenFunctionList())
           {
               if (functions.Contains(v))
               {
                   functions.Remove(v);
               }
           }
           
           
           var appAvailableFunctions = functions;
           // Intersect keeps the app list's order and drops duplicates. For example, a device with
           // PRINT, SCAN and FAX and a hidden list of [Scan] gives [Print, Copy] intersected with
           // {Print, Scan, Fax}, which is [Print].
           return appAvailableFunctions.Intersect(supportedDeviceFunctions);
       }

       /// <summary>
       /// ワークフロー画面上部に表示するボタン用の機能リスト
       /// </summary>
       /// <param name="deviceInfoCapability"></param>
       /// <returns>機能リスト</returns>
       public IEnumerable<Function> GetWFLFunctionList(DeviceInfoCapability deviceInfoCapability)
       {
           // 利用できる機能を取得
           var functionList = GetFunctionList(deviceInfoCapability).ToList();
           // 印刷機能を削除
           if(functionList.Contains(Function.Print))
           {
               // With no device info, this leaves either [Scan] or an empty list.
               functionList.Remove(Function.Print);
           }
           return functionList;
       }

       private Function TransformFunctionType(DeviceInfoCapability.Types.SupportFunction function)
       {
           switch (function)
           {
               case DeviceInfoCapability.Types.SupportFunction.PRINT:
                   return Function.Print;
               case DeviceInfoCapability.Types.SupportFunction.SCAN:
                   return Function.Scan;
               case DeviceInfoCapability.Types.SupportFunction.Copy:
                   return Function.Copy;
               case DeviceInfoCapability.Types.SupportFunction.FAX:
                   return Function.Fax;
               default:
                   return Function.UNKNOWN;
           }
       }
    }
}
