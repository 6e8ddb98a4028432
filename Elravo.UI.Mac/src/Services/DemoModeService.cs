/*
 * Finds a demo configuration XML three folder levels above the running assembly and reads single
 * trimmed text values from its Device elements. The file path is fixed once, in the constructor.
 * When there is no file, every lookup simply yields null.
 */
using System.IO;
using System.Xml.Linq;
using Foundation;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using System.Linq;
using Elravo.Libraries.Common.Util;
using Elravo.Common.Error;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using MvvmCross;
using Elravo.Functions.Log;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Demo settings are read from elravo.demo.xml.
    /// </summary>
    public class DemoModeService : IDemoModeService
    {
        public static readonly string DemoConfigFileName = "elravo.demo.xml";
        private static readonly string xmlElementDevice = "Device";

        private string configFilePath;

        /// <summary>
        /// A null or empty argument means the file is searched for near the app bundle. That search
        /// may itself return null; File.Exists(null) is then false, so every lookup gives null.
        /// </summary>
        public DemoModeService(string configFilePath = null)
        {
            if (string.IsNullOrEmpty(configFilePath))
            {
                this.configFilePath = GetDemoConfigFilePath();
            }
            else
            {
                this.configFilePath = configFilePath;
            }
        }

        public DeviceInfoCapability GetDeviceInfo()
        {
            return null;
        }

        private static DeviceInfoCapability CreateDeviceInfo()
        {
            // A capability record is parsed with ParseFrom from a file bundled as a resource. The
            // using block closes the stream after parsing.
            var path = NSBundle.MainBundle.PathForResource("Mini15Network", "dat", "DeviceInfoCapability");
            using (var fs = new FileStream(path, FileMode.Open))
            {
                return DeviceInfoCapability.ParseFrom(fs);
            }
        }

        /// <summary>
        /// The result is the text of the one targetElement found among all Device children; for
        /// example, &lt;Device&gt;&lt;X&gt; a &lt;/X&gt;&lt;/Device&gt; with X gives "a". No match,
        /// or more than one, makes Single throw; that is swallowed and null is returned.
        /// XElement.Load sits outside the try, so malformed XML throws to the caller.
        /// </summary>
        private string GetXmlDeviceElementInfo(string targetElement)
        {
            string info = null;

            if (File.Exists(configFilePath))
            {
                XElement root = XElement.Load(configFilePath, LoadOptions.PreserveWhitespace);

                try
                {
                    info = root.Elements(xmlElementDevice)
                                .SelectMany(device => device.Elements(targetElement), (device, target) => target)
                                .Single().Value;
                    info = info.Trim();
                }
                catch
                {
                    // 呼び出し側では要素の取得結果が null でないことを確認するため、呼び出し側で処理する
                }
            }

            return info;
        }

        /// <summary>
        /// Climbs three levels above the assembly folder. For example, an assembly in
        /// /A/X.app/Contents/MonoBundle makes this look for /A/elravo.demo.xml.
        /// </summary>
        private string GetDemoConfigFilePath()
        {
            var directory = new DirectoryImpl(new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));
            var result = directory.GetParent();
            directory = new DirectoryImpl(new DirectoryInfo(result.Value.Path));
            result = directory.GetParent();
            directory = new DirectoryImpl(new DirectoryInfo(result.Value.Path));
            result = directory.GetParent();

            string path = Path.Combine(result.Value.Path, DemoConfigFileName);

            // When the file is absent, null is returned rather than a path, so the constructor
            // stores null.
            if (!File.Exists(path))
            {
                return null;
            }

            return path;
        }
    }
}
