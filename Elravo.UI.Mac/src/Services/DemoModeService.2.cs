/*
 * Finds a demo configuration XML file and reads device values from it. The constructor fixes the
 * file path once, either from the caller or by searching beside the app, and
 * GetXmlDeviceElementInfo reads from that path on each call. GetDeviceInfo returns null in every
 * case, while CreateDeviceInfo parses a device description from a main-bundle resource.
 */
using AppKit;
using Foundation;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// The mac implementation of <see cref="IDemoModeService"/>
    /// </summary>
    public class DemoModeService : IDemoModeService
    {
        /// <summary>
        /// The demo config file name
        /// </summary>
        public static readonly string DemoConfigFileName = "elravo.demo.xml";

        /// <summary>
        /// The xml element for device
        /// </summary>
        private static readonly string xmlElementDevice = "Device";

        /// <summary>
        /// Holds null when no path was given and the search found no file.
        /// </summary>
        private string configFilePath;

        /// <summary>
        /// Initilizes a new instance of the <see cref="DemoModeService" /> class.
        /// </summary>
        /// <param name="configFilePath">The demo config file path</param>
        public DemoModeService(string configFilePath = null)
        {
            // A null or empty argument triggers the search, so passing "" behaves like passing
            // nothing.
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
        /// Get the device info
        /// </summary>
        /// <returns>The device info or null while not exist</returns>
        public DeviceInfoCapability GetDeviceInfo()
        {
            return null;
        }

        private static DeviceInfoCapability CreateDeviceInfo()
        {
            // The stream is disposed once ParseFrom returns, so parsing must read all it needs
            // before this block ends.
            using (var file = new FileStream(NSBundle.MainBundle.PathForResource("Mini15Network", "dat", "DeviceInfoCapability"), FileMode.Open))
            {
                return DeviceInfoCapability.ParseFrom(file);
            }
        }

        private string GetXmlDeviceElementInfo(string targetElement)
        {
            string element = null;
            // A null or missing path skips loading and returns null.
            if (File.Exists(configFilePath))
            {
                var elements = XElement.Load(configFilePath, LoadOptions.PreserveWhitespace);
                try
                {
                    // Single throws unless exactly one matching child exists across all Device
                    // elements; the empty catch then leaves the result null.
                    element = elements.Elements(xmlElementDevice)
                                    .SelectMany(device => device.Elements(targetElement), (device, target) => target)
                                    .Single().Value;
                    element = element.Trim();
                }
                catch { }
            }

            return element;
        }

        private string GetDemoConfigFilePath()
        {
            // Climbs three levels up from the assembly folder. For example,
            // /X/App.app/Contents/MonoBundle leads to /X, so the file is looked for at
            // /X/elravo.demo.xml.
            var directory = new DirectoryImpl(new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));
            var parentDirectory = directory.GetParent();
            directory = new DirectoryImpl(new DirectoryInfo(parentDirectory.Value.Path));
            parentDirectory = directory.GetParent();
            directory = new DirectoryImpl(new DirectoryInfo(parentDirectory.Value.Path));
            parentDirectory = directory.GetParent();
            var demoFilePath = Path.Combine(parentDirectory.Value.Path, DemoConfigFileName);

            if (!File.Exists(demoFilePath))
            {
                return null;
            }

            return demoFilePath;
        }
    }
}
