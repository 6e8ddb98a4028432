/*
 * Runs a firmware update check through the external update-check library. CheckFirmwareUpdate
 * converts the application's firmware list into the library's device and version models and calls
 * the update-tool check with an OS environment and a proxy. It then flattens the per-device
 * results into one list holding each firmware id's current and new version. The inspect flag
 * selects development data instead of product distribution data.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.UpdateCheck;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Communication.Proxy;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using Elravo.Common.Device;
using Elravo.Libraries.Common.Device;
using FirmwareInformation = Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareInformation;
using FirmwareVersion = Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareVersion;
using IOSEnviroment = Norvirex.AppDevKit.UpdateCheck.Enviroment.IOSEnviroment;
using OSEnviroment = Norvirex.AppDevKit.UpdateCheck.Enviroment.OSEnviroment;
using UpdateInformation = Norvirex.AppDevKit.UpdateCheck.Models.UpdateInformation;

namespace Elravo.Libraries.Shared.Device
{
    public class UpdateCheck : IUpdateCheck
    {
        /// <summary>
        /// Produces one entry per firmware key of every device result, in enumeration order. The
        /// current version comes from the key, and the new version from the value.
        /// </summary>
        private List<FirmwareVersionUpdateInfo> FirmwareVersionupInfoConvert(UpdateCheckResult result)
        {
            var ret = new List<FirmwareVersionUpdateInfo>();
            foreach (var fwUpdateInfo in result.FirmwareUpdateResultList)
            {
                foreach (var fw in fwUpdateInfo.UpdateCheckResults)
                {
                    var info = new FirmwareVersionUpdateInfo();
                    info.FirmID = fw.Key.FirmID;
                    info.currentVersion = fw.Key.Version;
                    // newVersion is filled only when an update exists; for every other result it
                    // is an empty string.
                    info.newVersion = fw.Value.Result == UpdateCheckResultType.UpdateExists
                        ? fw.Value.NewVersion : string.Empty;
                    ret.Add(info);
                }
            }

            return ret;
        }

        private List<FirmwareInformation> FirmwareInfoConvert(List<FirmwareInfo> list)
        {
            var ret = new List<FirmwareInformation>();
            foreach (var info in list)
            {
                // Copies each device's model name, serial, spec and versions. The second
                // constructor argument is always an empty string.
                FirmwareInformation fw = new FirmwareInformation(info.ModelName, string.Empty, info.Serial, info.Spec, FirmwareVersionConvert(info.FirmVersions));
                ret.Add(fw);
            }

            return ret;
        }

        private List<FirmwareVersion> FirmwareVersionConvert(FirmwareInfo.FirmVersionsClass list)
        {
            var ret = new List<FirmwareVersion>();
            // Adds one version entry per firmware id and version pair, keeping the device's order.
            foreach (var vers in list.FirmVersion)
            {
                ret.Add(new FirmwareVersion(vers.FirmID, vers.Version));
            }
            return ret;
        }

        public async Task<List<FirmwareVersionUpdateInfo>> CheckFirmwareUpdate(List<FirmwareInfo> list, bool inspectMode, IWebProxy providedProxy, CancellationToken token)
        {
            var updateChecker = new UpdateChecker();
            IOSEnviroment osEnv = new OSEnviroment();
            // A null proxy is replaced with WebProxyCreater.CreateDefault(), so the check always
            // receives a proxy.
            IWebProxy proxy = providedProxy ?? WebProxyCreater.CreateDefault();
            var fwInfoList = FirmwareInfoConvert(list);
            // Nothing here catches exceptions, so failures and cancellation from the library
            // propagate to the caller.
            var ret = await updateChecker.CheckUpdatesForUpdateToolAsnyc(fwInfoList, null, osEnv, proxy, inspectMode ? InspectMode.UpdateToolDevelopmentDataCheck : InspectMode.UpdateToolProductDistributionDataCheck, token).ConfigureAwait(false);

            return FirmwareVersionupInfoConvert(ret);
        }
    }
}
