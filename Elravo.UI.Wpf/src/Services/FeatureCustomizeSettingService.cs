/*
 * Loads the feature customization setting as JSON from a file named FeatureCustomizeSetting in the
 * user application data directory supplied by IDataStoreService. Reading falls back to a new
 * FeatureCustomizeSetting when the service is null, the file is missing, or any step fails. The
 * writer overwrites the file and also swallows every error.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    public class FeatureCustomizeSettingService : IFeatureCustomizeSettingService
    {
        private const string settingFileName = "FeatureCustomizeSetting";
        
        public FeatureCustomizeSetting LoadSetting(IDataStoreService service)
        { 
            return Deserialize(service);
        }

        private static FeatureCustomizeSetting Deserialize(IDataStoreService service)
        {
            try
            {
                // A null service gives a null path. File.Exists(null) is false, so that case ends
                // in the default setting.
                string filePath = GetSettingFilePath(service);

                if (File.Exists(filePath))
                {
                    var fileContents = File.ReadAllText(filePath, Encoding.UTF8);
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(fileContents)))
                    {
                        return new DataContractJsonSerializer(typeof(FeatureCustomizeSetting)).ReadObject(stream) as FeatureCustomizeSetting;
                    }
                }

            }
            catch
            {
                // do nothing.
            }

            // Reached when the file is absent or an exception was caught, such as from an
            // unreadable file or malformed JSON.
            return new FeatureCustomizeSetting();
        }
        
        private static void Serialize(IDataStoreService service, FeatureCustomizeSetting setting)
        {
            try
            {
                string filePath = GetSettingFilePath(service);

                using (var mem = new MemoryStream())
                {
                    new DataContractJsonSerializer(typeof(FeatureCustomizeSetting)).WriteObject(mem, setting);
                    var json = Encoding.UTF8.GetString(mem.ToArray());
                    // With append set to false, the StreamWriter replaces any existing content of
                    // the file.
                    using (var sw = new StreamWriter(filePath, false))
                    {
                        sw.Write(json);
                        sw.Close();
                    }
                }
            }
            catch
            {
                // do nothing.
            }
        }

        private static string GetSettingFilePath(IDataStoreService service)
        {
            if (service == null)
            {
                return null;
            }

            return Path.Combine(service.GetUserApplicationDataDirectory().Path,
                settingFileName);
        }
    }
}
