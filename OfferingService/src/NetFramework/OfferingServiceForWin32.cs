/*
 * Exposes the offering lookup to native Win32 code through two unmanaged exports.
 * GetInAppOfferingCapability validates the config number, reads an array of native model-name
 * strings, and runs the async service call to completion on the thread pool. It then copies the
 * result into fixed-size structs and marshals them into memory the caller supplies at outCap.
 * GetOffers and GetCondition pad every list into arrays whose lengths match the SizeConst values
 * on those structs, and separate count fields tell the native side how many slots are real.
 * FreeAllocatedMemory releases an HGlobal block handed back by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using OfferingService.Data;
using OfferingService.Service;
using RGiesecke.DllExport;

namespace OfferingService.NetFramework
{
    /// <summary>
    /// Win32用のエントリクラス
    /// </summary>
    public class OfferingServiceForWin32
    {
        /// <summary>
        /// DllExport makes this static method callable from native code by name; the int returned
        /// is a ResultCode value.
        /// </summary>
        [DllExport]
        public static int GetInAppOfferingCapability(IntPtr outCap, int config, IntPtr modelNames, int count, IntPtr country, IntPtr lang)
        {


            // Only 0, 1 and 2 are defined, so config 3, for example, returns NotSupported (1)
            // before any service work starts.
            if (!Enum.IsDefined(typeof(Config), config))
            {
                return (int)ResultCode.NotSupported;
            }
            var service = new Service.OfferingService((Config)(config), null);
            var modelNameList = new List<string>();
            for (int i = 0; i < count; i++)
            {
                // modelNames points at count consecutive native string pointers; in a 64-bit
                // process size is 8, so i = 2 reads the pointer at byte offset 16.
                int size = Marshal.SizeOf(typeof(IntPtr));
                // PtrToStringAuto reads a null-terminated string in the platform default encoding,
                // which is Unicode on Windows.
                var str = Marshal.PtrToStringAuto(Marshal.ReadIntPtr(modelNames, i * size));
                modelNameList.Add(str);
            }

            // Task.Run plus ConfigureAwait(false) keeps the await off any caller synchronization
            // context, so blocking on Result below does not deadlock.
            var capResult = Task.Run(async () =>
            {
                var result = await service.GetInAppOfferingCapability(modelNameList, Marshal.PtrToStringAuto(country), Marshal.PtrToStringAuto(lang)).ConfigureAwait(false);
                return result;
            });
            // Reading Result blocks until the service call ends; any other outcome, such as
            // ConnectionFailed (2), is returned unchanged and outCap is left unwritten.
            if (capResult.Result.ResultCode != ResultCode.Supported)
            {
                return (int)capResult.Result.ResultCode;
            }

            try
            {
                var capability = capResult.Result.Value;

                // If there are more than 256 offers, or a condition list is longer than its slot
                // count, this throws, and the catch below turns that into NotSupported.
                var inAppOfferingCaps = GetOffers(capability);

                // OfferCount tells the native reader how many of the 256 Offers slots hold real
                // data; the remaining slots are default structs.
                var c = new OfferingCap
                {
                    Success = capability.Success,
                    Code = capability.Code,
                    Message = capability.Message,
                    OfferCount = capability.Offers.Count,
                    Offers = inAppOfferingCaps
                };

                // Because fDeleteOld is false, nothing already at outCap is freed; the caller must
                // supply at least Marshal.SizeOf(typeof(OfferingCap)) bytes.
                Marshal.StructureToPtr(c, outCap, false);
            }
            catch (Exception)
            {
                // Failures while copying or marshaling become a return code instead of an
                // exception crossing the native boundary.
                return (int)ResultCode.NotSupported;
            }
            return (int)ResultCode.Supported;
        }
        [DllExport]
        public static void FreeAllocatedMemory(IntPtr ptr)
        {
            // Uses FreeHGlobal, so ptr must come from an HGlobal allocation such as
            // Marshal.AllocHGlobal.
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// The 256-element array matches SizeConst on OfferingCap.Offers; offers keep their list
        /// order.
        /// </summary>
        private static InAppOfferingCap[] GetOffers(OfferingCapability offeringCapability)
        {
            InAppOfferingCap[] inAppOfferingCaps = new InAppOfferingCap[256];
            // Select pairs each offer with its position, so the third offer lands at index 2, and
            // a 257th offer throws IndexOutOfRangeException.
            foreach (var offer in offeringCapability.Offers.Select((value, index) => new { value, index }))
            {
                var inAppCap = new InAppOfferingCap
                {
                    OfferId = offer.value.OfferId,
                    OfferKind = offer.value.OfferKind,
                    StartDate = offer.value.StartDate,
                    EndDate = offer.value.EndDate,
                    SendTiming = offer.value.SendTiming,
                    ScheduledTime = offer.value.ScheduledTime,
                    TriggerEvent = offer.value.TriggerEvent,
                    ExecuteMaxNum = offer.value.ExecuteMaxNum,
                    JsonContent = offer.value.JsonContent,
                    Title = offer.value.Title,
                    Message = offer.value.Message,
                    AccessUrl = offer.value.AccessUrl,
                    ImageUrl = offer.value.ImageUrl,
                    Status = offer.value.Status,
                    FormatVersion = offer.value.FormatVersion,
                    Condition = GetCondition(offer.value.Condition),
                };

                inAppOfferingCaps[offer.index] = inAppCap;
            }
            return inAppOfferingCaps;
        }
        private static Condition GetCondition(NotificationCondition condition)
        {
            // A missing condition is replaced with a default-constructed one, so the member reads
            // below do not dereference null.
            condition = condition ?? new NotificationCondition();
            // The lengths 16, 16, 256, 256 and 256 match the SizeConst values of the corresponding
            // Condition fields; unused slots stay null.
            String[] app = new String[16];
            if (condition.App != null)
            {
                foreach (var value in condition.App.Select((value, index) => new { value, index }))
                {
                    app[value.index] = value.value;
                }

            }
            String[] os = new String[16];
            if (condition.OS != null)
            {
                foreach (var value in condition.OS.Select((value, index) => new { value, index }))
                {
                    os[value.index] = value.value;
                }

            }
            String[] country = new String[256];
            if (condition.Country != null)
            {
                foreach (var value in condition.Country.Select((value, index) => new { value, index }))
                {
                    country[value.index] = value.value;
                }
            }
            String[] model = new String[256];
            if (condition.Model != null)
            {
                foreach (var value in condition.Model.Select((value, index) => new { value, index }))
                {
                    model[value.index] = value.value;
                }
            }
            String[] appVersion = new String[256];
            if (condition.AppVersion != null)
            {
                foreach (var value in condition.AppVersion.Select((value, index) => new { value, index }))
                {
                    appVersion[value.index] = value.value;
                }
            }
            // Each count comes from its source list, so with 3 models ModelCount is 3 and Model[3]
            // through Model[255] are null.
            return new Condition
            {
                AppCount = condition.App != null ? condition.App.Count() : 0,
                App = app,
                OSCount = condition.OS != null ? condition.OS.Count() : 0,
                OS = os,
                CountryCount = condition.Country != null ? condition.Country.Count() : 0,
                Country = country,
                ModelCount = condition.Model != null ? condition.Model.Count() : 0,
                Model = model,
                ConnectAdvanced = condition.ConnectAdvanced,
                OfferAgree = condition.OfferAgree,
                AppVersionCount = condition.AppVersion != null ? condition.AppVersion.Count() : 0,
                AppVersion = appVersion,
                ConsumableStatus = condition.ConsumableStatus,
                SupplyServiceStatus = condition.SupplyServiceStatus,
                MonthlyAveragePageCountRange = GetRangeValues(condition?.MonthlyAveragePageCountRange),
                TotalUptimeRange = GetRangeValues(condition?.TotalUptimeRange),
            };
        }
        /// <summary>
        /// Converts the service's Data.RangeValues into the interop struct of the same name
        /// declared in this namespace.
        /// </summary>
        private static RangeValues GetRangeValues(Data.RangeValues rangeValues)
        {
            if (rangeValues != null)
            {
                {
                    return new RangeValues
                    {
                        Upper = rangeValues.Upper == null ? null : rangeValues.Upper,
                        Lower = rangeValues.Lower == null ? null : rangeValues.Lower
                    };
                }
            }
            // A missing range yields a struct with both Upper and Lower null.
            return new RangeValues { };
        }
    }
}
