/*
 * Builds a demo device description from an XML file, by default elravo.demo.xml beside the
 * executing assembly. The constructor fixes the file path once. GetDeviceInfo then reads each
 * element with a separate load of the file and assembles a DeviceInfoCapability from the values.
 * When the file is absent or a required value is empty, GetDeviceInfo returns null, which tells
 * callers that demo mode has no device.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    ///     IDemoModeService の実装クラス
    /// </summary>
    public class DemoModeService : IDemoModeService
    {
        /// <summary>
        ///     デモモード用設定ファイル名
        /// </summary>
        public static readonly string DemoConfigFileName = "elravo.demo.xml";

        /// <summary>
        ///     Device要素
        /// </summary>
        private static readonly string xmlElementDevice = "Device";

        /// <summary>
        ///     DeviceDescription要素
        /// </summary>
        private static readonly string xmlElementDeviceDescription = "DeviceDescription";

        /// <summary>
        ///     UniqueId要素
        /// </summary>
        private static readonly string xmlElementUniqueId = "UniqueId";

        /// <summary>
        ///     ModelName要素
        /// </summary>
        private static readonly string xmlElementModelName = "ModelName";

        /// <summary>
        ///     Interface要素
        /// </summary>
        private static readonly string xmlElementInterface = "Interface";

        /// <summary>
        ///     DeviceCategory要素
        /// </summary>
        private static readonly string xmlElementDeviceCategory = "DeviceCategory";

        /// <summary>
        ///     設定ファイルへのパス
        /// </summary>
        private string configFilePath = null;

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public DemoModeService(string configFilePath = null)
        {
            // A null or empty argument selects the file beside the assembly, and if that file does
            // not exist the path stays null.
            if (string.IsNullOrEmpty(configFilePath))
            {
                this.configFilePath = GetDemoConfigFilePath();
            }
            else
            {
                this.configFilePath = configFilePath;
            }
        }

        /// <summary>
        ///     デモモード機器名を取得します
        /// </summary>
        /// <returns>DeviceInfoCapability</returns>
        public DeviceInfoCapability GetDeviceInfo()
        {
            DeviceInfoCapability result = null;

            // xmlから値を取得
            string deviceDescription = GetXmlDeviceElementInfo(xmlElementDeviceDescription);
            string uId = GetXmlDeviceElementInfo(xmlElementUniqueId);
            string model = GetXmlDeviceElementInfo(xmlElementModelName);
            // Only the exact text "0" selects WSD; any other value, including a missing element
            // (null), selects LPD.
            var cType = GetXmlDeviceElementInfo(xmlElementInterface) == "0" ? ConnectionType.WSD : ConnectionType.LPD;
            // Likewise only "0" gives MFP, so a missing or unexpected DeviceCategory yields SFP.
            var category = GetXmlDeviceElementInfo(xmlElementDeviceCategory) == "0"
                ? DeviceInfoCapability.Types.DeviceCategory.MFP
                : DeviceInfoCapability.Types.DeviceCategory.SFP;

            // All three text values are required; the interface and category have defaults and
            // never block the result.
            if (!string.IsNullOrEmpty(deviceDescription) && !string.IsNullOrEmpty(uId) && !string.IsNullOrEmpty(model))
            {
                // For LPD, the description becomes the node name and UniqueId is used as the IP
                // address. The WSD branch sets only the interface on the connection info.
                if (cType == ConnectionType.LPD)
                {
                    var connectInfo = DeviceConnectionInfo.CreateBuilder()
                        .SetInterface(cType)
                        .SetNodeName(deviceDescription)
                        .SetIpAddress(uId)
                        .Build();
                    result = DeviceInfoCapability.CreateBuilder()
                        .SetConnectionInfo(connectInfo)
                        .AddSupportedFunctions(DeviceInfoCapability.Types.SupportFunction.ScanView)
                        .AddSupportedFunctions(DeviceInfoCapability.Types.SupportFunction.Copy)
                        .SetCategory(category)
                        .SetModelName(model)
                        .Build();
                }
                else
                {
                    var connectInfo = DeviceConnectionInfo.CreateBuilder()
                        .SetInterface(cType)
                        .Build();
                    result = DeviceInfoCapability.CreateBuilder()
                        .SetConnectionInfo(connectInfo)
                        .AddSupportedFunctions(DeviceInfoCapability.Types.SupportFunction.ScanView)
                        .AddSupportedFunctions(DeviceInfoCapability.Types.SupportFunction.Copy)
                        .SetCategory(category)
                        .SetModelName(model)
                        .Build();
                }
            }

            return result;
        }

        /// <summary>
        ///     設定ファイルから要素の値を取得します
        /// </summary>
        /// <param name="targetElement">要素名</param>
        /// <returns>要素の値</returns>
        private string GetXmlDeviceElementInfo(string targetElement)
        {
            string result = null;

            // File.Exists returns false for a null path, so a service with no config file returns
            // null for every element.
            if (File.Exists(configFilePath))
            {
                // PreserveWhitespace keeps text as written, so the Trim below is needed, e.g. " 0
                // " becomes "0" and matches the checks above. Because the load sits outside the
                // try, an error in a malformed file reaches GetDeviceInfo's caller.
                XElement element = XElement.Load(configFilePath, LoadOptions.PreserveWhitespace);
                try
                {
                    // This collects every child with the target name across all Device elements
                    // under the root. Single throws when there are zero or several matches, and
                    // the empty catch turns either case into null.
                    result = element.Elements(xmlElementDevice)
                        .SelectMany((device) => device.Elements(targetElement), (device, target) => target)
                        .Single().Value;
                    result = result.Trim();
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        ///     パスを取得します
        /// </summary>
        /// <returns>パス</returns>
        private string GetDemoConfigFilePath()
        {
            // The path is taken from the executing assembly's location, not from the working
            // directory.
            string filePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), DemoConfigFileName);
            if (!File.Exists(filePath))
            {
                return null;
            }
            return filePath;
        }
    }
}
