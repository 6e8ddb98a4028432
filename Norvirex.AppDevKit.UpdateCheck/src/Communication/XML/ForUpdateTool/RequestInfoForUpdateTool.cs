/*
 * Builds one update-tool request that asks about several devices and applications at once, and
 * maps the server's answer back to each of them. Devices and applications first get OrderNumbers:
 * devices count from "1" and applications from "1001". The creator turns both lists into ModelInfo
 * entries under those numbers, with one FirmInfo per version id. The answer is matched first by
 * OrderNumber and then by Id, so the same numbered lists that built the request must also be
 * passed to the ToUpdateInformation helpers.
 */
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// A device with the OrderNumber under which it is sent.
    /// </summary>
    class FirmwareInformationWithOrderNumber
    {
        public string OrderNumber { get; }
        public FirmwareInformation Information { get; }

        public FirmwareInformationWithOrderNumber(string orderNumber, FirmwareInformation information)
        {
            OrderNumber = orderNumber;
            Information = information;
        }
    }

    /// <summary>
    /// An application with the OrderNumber under which it is sent.
    /// </summary>
    class ApplicationsInformationWithOrderNumber
    {
        public string OrderNumber { get; }
        public ApplicationsInformation Information { get; }

        public ApplicationsInformationWithOrderNumber(string orderNumber, ApplicationsInformation information)
        {
            OrderNumber = orderNumber;
            Information = information;
        }
    }

    /// <summary>
    /// Both numberings follow the order in which the input is enumerated. Device numbers stay below
    /// the application range only up to 1000 devices; for example, the 1001st device gets "1001".
    /// </summary>
    static class OrderNumberExtensions
    {
        /// <summary>
        /// Devices are numbered from 1.
        /// </summary>
        public static List<FirmwareInformationWithOrderNumber> ToFirmwareInformationWithOrderNumber(this IEnumerable<FirmwareInformation> list)
            => list.Select((f, i) => new FirmwareInformationWithOrderNumber((i + 1).ToString(), f)).ToList();

        /// <summary>
        /// Applications are numbered from 1001, so they never share a number with a device.
        /// </summary>
        public static List<ApplicationsInformationWithOrderNumber> ToApplicationInformationWithOrderNumber(this IEnumerable<ApplicationsInformation> list)
            => list.Select((a, i) => new ApplicationsInformationWithOrderNumber((i + 1001).ToString(), a)).ToList();
    }

    class RequestInfoForUpdateToolCreater
    {
        /// <summary>
        /// Takes lists that are already numbered, so the same OrderNumbers can be looked up again
        /// when the answer arrives.
        /// </summary>
        public RequestInfo CreateRequestInfo(List<FirmwareInformationWithOrderNumber> firmwares,
            List<ApplicationsInformationWithOrderNumber> applications,
            IOSEnviroment osEnviroment,
            InspectMode mode)
        {
            // Devices come first, with Name, Spec and FirmInfo. Applications follow with Name and
            // FirmInfo only and leave Spec unset. Each version becomes a FirmInfo whose Id is its
            // FirmID or ApplicationID.
            var models = firmwares.Select(f => new ModelInfo
            {
                OrderNumber = f.OrderNumber,
                Name = f.Information.ModelName,
                Spec = f.Information.Spec,
                FirmInfo = f.Information.FirmVersions.Select(v => new FirmInfo { Id = v.FirmID, Version = v.Version }).ToList()
            }).Concat(applications.Select(a => new ModelInfo
            {
                OrderNumber = a.OrderNumber,
                Name = a.Information.Name,
                FirmInfo = a.Information.ApplicationVersions.Select(v => new FirmInfo { Id = v.ApplicationID, Version = v.Version }).ToList()
            }));

            // DisplayLevel carries the mode as the text of its integer value; for example, a mode
            // whose value is 2 is sent as "2".
            return new RequestInfo
            {
                FirmupdateToolSetting = new FirmupdateToolSetting
                {
                    OsInfo = new OsInfo { Version = osEnviroment.OSVersion, Locale = osEnviroment.Locale }
                },
                ModelInfo = models.ToList(),
                DisplayLevel = ((int)mode).ToString()
            };
        }
    }

    static class UpdateInformationMatcher
    {
        /// <summary>
        /// The answer's entry for the given OrderNumber and Id; an entry the server left out means no update.
        /// </summary>
        public static UpdateInformation Find(ResponseInfo response, string orderNumber, string id)
        {
            // Every step is null-conditional, so each of these gives a null entry: a null answer,
            // a missing ModelInfo list, an unmatched OrderNumber, a missing FirmInfo list or an
            // unmatched Id. When OrderNumbers or Ids repeat, the first match is used.
            var entry = response?.ModelInfo?.FirstOrDefault(m => m.OrderNumber == orderNumber)?
                .FirmInfo?.FirstOrDefault(f => f.Id == id);
            // Only an UpdateExists result carries Path and LatestVersion. Any other result, and a
            // null entry, give the empty UpdateInformation.
            return entry?.VersionCheck == VersionCheckResult.UpdateExists
                ? new UpdateInformation(entry.Path, entry.LatestVersion)
                : new UpdateInformation();
        }
    }

    static class FirmwareUpdateInformationHelper
    {
        /// <summary>
        /// Each device version is paired with its own version object, in FirmVersions order, and
        /// the answer is searched once for each version.
        /// </summary>
        public static List<FirmwareUpdateInformation> ToUpdateInformation(List<FirmwareInformationWithOrderNumber> firmwares, ResponseInfo response)
            => firmwares.Select(f => new FirmwareUpdateInformation(f.Information,
                f.Information.FirmVersions.Select(v => new KeyValuePair<FirmwareVersion, UpdateInformation>(v,
                    UpdateInformationMatcher.Find(response, f.OrderNumber, v.FirmID))))).ToList();
    }

    static class ApplicationUpdateInformationHelper
    {
        /// <summary>
        /// Matches the same way as for devices, using the application's OrderNumber and each
        /// ApplicationID.
        /// </summary>
        public static List<ApplicationsUpdateInformation> ToUpdateInformation(List<ApplicationsInformationWithOrderNumber> applications, ResponseInfo response)
            => applications.Select(a => new ApplicationsUpdateInformation(a.Information,
                a.Information.ApplicationVersions.Select(v => new KeyValuePair<ApplicationVersion, UpdateInformation>(v,
                    UpdateInformationMatcher.Find(response, a.OrderNumber, v.ApplicationID))))).ToList();
    }
}
