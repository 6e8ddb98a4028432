/*
 * Converts an Elravo DeviceInfoCapability into an ADK DeviceInfo. GetDeviceInfo copies the
 * identity fields and hands the connection block to ElravoDeviceConnectionInfoToADKConnectionInfo.
 * It fills the function list, category and state through three private helpers. Category and state
 * come from searching the values of two tables imported statically from
 * ADKDeviceInfoToElravoDeviceInfoCapability, whose keys are ADK values. An Elravo value missing
 * from a table falls back to a fixed default instead of failing.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using System.Collections.Generic;
using System.Linq;
using static Elravo.ADK.Windows.Connector.ADKDeviceInfoToElravoDeviceInfoCapability;
using static Elravo.Common.Error.ElravoCoreErrorCode;

namespace Elravo.ADK.Windows.Connector
{
    public class ElravoDeviceInfoCapabilityToADKDeviceInfo
    {
        private DeviceInfoCapability elravoCapability;

        /// <summary>
        /// Rejects null, so every getter can read elravoCapability without a check.
        /// </summary>
        public ElravoDeviceInfoCapabilityToADKDeviceInfo(DeviceInfoCapability capability)
        {
            if (capability != null)
            {
                elravoCapability = capability;
            }
            else
            {
                throw new ElravoCoreException("ElravoDeviceInfoCapabilityToADKDeviceInfo is called with null", ErrAdkWrapperElravoInfoChangeFailure);
            }
        }

        public Norvirex.AppDevKit.Common.DeviceInfo GetDeviceInfo()
        {
            // Model, vendor and serial number are copied as they are, with no conversion or check
            // in this method.
            Norvirex.AppDevKit.Common.DeviceInfo adkDeviceInfo = new Norvirex.AppDevKit.Common.DeviceInfo
            {
                ModelName = elravoCapability.ModelName,
                VendorName = elravoCapability.VendorName,
                SerialNumber = elravoCapability.SerialNumber,
            };

            //ConnectionInfo
            ElravoDeviceConnectionInfoToADKConnectionInfo _DevideConnectionInfo = new ElravoDeviceConnectionInfoToADKConnectionInfo(elravoCapability.ConnectionInfo);
            // Throws ElravoCoreException if the capability has no ConnectionInfo, because the
            // nested converter rejects null.
            adkDeviceInfo.ConnectionInfo = _DevideConnectionInfo.GetDeviceConnectionInfo();
            //SupportFunction
            adkDeviceInfo.SupportedFunctions = new List<Norvirex.AppDevKit.Common.SupportFunction>(GetSupportFunctions());
            //PrinterCategory
            adkDeviceInfo.Category = GetDeviceCategory();
            //PrinterState
            adkDeviceInfo.State = GetDeviceState();
            //NumberOfButtonsForButtonRegistration
            adkDeviceInfo.NumberOfButtonsForButtonRegistration = elravoCapability.NumberOfButtonsForButtonRegistration;
            //IsIPPUsedWhenSelected
            adkDeviceInfo.IsIPPUsedWhenSelected = elravoCapability.IsIPPDriverIsUsed;

            return adkDeviceInfo;
        }

        //ロデム → ADKへ機器の状態を変換
        private Norvirex.AppDevKit.Common.DeviceInfo.DeviceState GetDeviceState()
        {
            // NotConnected is the answer for any Elravo state that has no pair in the table.
            Norvirex.AppDevKit.Common.DeviceInfo.DeviceState adkDeviceState = Norvirex.AppDevKit.Common.DeviceInfo.DeviceState.NotConnected;
            if (deviceStateConvertDictionary.ContainsValue(elravoCapability.DeviceState))
            {
                // This is a reverse lookup: ContainsValue and First both scan the pairs linearly.
                // If several ADK keys map to the same Elravo state, the first pair in the
                // dictionary's enumeration wins.
                adkDeviceState = deviceStateConvertDictionary.First(x => x.Value == elravoCapability.DeviceState).Key;
            }
            return adkDeviceState;
        }

        //ロデムの機能から、ADK機能の取得
        private IEnumerable<Norvirex.AppDevKit.Common.SupportFunction> GetSupportFunctions()
        {
            // Walks the source list in order. A source function with no case below is dropped
            // silently, and a repeated one is yielded once per occurrence.
            foreach (var supportFunction in elravoCapability.SupportedFunctionsList)
            {
                switch (supportFunction)
                {
                    case DeviceInfoCapability.Types.SupportFunction.Print:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.Print;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.Copy:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.Copy;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.SecurePrint:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.SecurePrint;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.Scan:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.Scan;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.Fax:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.Fax;
                        break;
                    // This is the only case whose ADK name is spelled differently: PushScan
                    // becomes PUSH_SCAN.
                    case DeviceInfoCapability.Types.SupportFunction.PushScan:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.PUSH_SCAN;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.Display:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.Display;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.PressButton:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.PressButton;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.StartJob:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.StartJob;
                        break;
                    case DeviceInfoCapability.Types.SupportFunction.StopJob:
                        yield return Norvirex.AppDevKit.Common.SupportFunction.StopJob;
                        break;
                }
            }
            yield break;
        }

        //ロデムの機器カテゴリから、ADKの機器カテゴリの取得
        private Norvirex.AppDevKit.Common.DeviceCategory GetDeviceCategory()
        {
            // Undefined is returned when the Elravo category has no pair in
            // deviceCategoryDictionary.
            Norvirex.AppDevKit.Common.DeviceCategory resultCategory = Norvirex.AppDevKit.Common.DeviceCategory.Undefined;
            if (deviceCategoryDictionary.ContainsValue(elravoCapability.Category))
            {
                // This uses the same reverse search as GetDeviceState: the first pair whose value
                // equals the Elravo category supplies the ADK key.
                resultCategory = deviceCategoryDictionary.First(x => x.Value == elravoCapability.Category).Key;
            }
            return resultCategory;
        }
    }
}
