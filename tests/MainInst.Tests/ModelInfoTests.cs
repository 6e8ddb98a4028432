/*
 * Checks that ModelInfoClass.GetModelInfoList reads models through two INI files: MainInst.ini
 * points at Model.ini, and Model.ini's ModelList section gives a count and the section name of
 * each model. Both files are rewritten in place by WriteInis before every call. The only thing
 * that differs between the two tests is the second model's ProductID.
 */
using System;
using System.IO;
using MainInst.Common;
using Xunit;

namespace MainInst.Tests
{
    /// <summary>
    /// The wizard reads MainInst.ini next to its own assembly, so these tests write it into the test output folder.
    /// </summary>
    public class ModelInfoTests
    {
        private static void WriteInis(string productId)
        {
            string dir = Path.GetDirectoryName(typeof(ModelInfoClass).Assembly.Location);
            File.WriteAllText(Path.Combine(dir, "MainInst.ini"), "[ModelInfo]\nFilePath=Model.ini\n");
            File.WriteAllText(Path.Combine(dir, "Model.ini"),
                "[ModelList]\nCount=2\n1=ADS1\n2=ADS2\n" +
                Model("ADS1", "ADS-1100W", "PID_0A01", "1", "1") +
                Model("ADS2", "ADS-2200", productId, "0", "0"));
        }

        /// <summary>
        /// Builds one model section. VendorID is fixed and the model name fills every name-like
        /// key, so only ProductID and the WLAN and LAN flags vary between models.
        /// </summary>
        private static string Model(string section, string name, string productId, string wlan, string lan)
        {
            return "[" + section + "]\nModelName=" + name + "\nVendorID=VID_04F9\nProductID=" + productId +
                   "\nDeviceID=" + name + "\nNetworkSearchName=" + name + "\nScannerDriverName=" + name + "\nModelMDL=" + name +
                   "\nEnableUSB=1\nEnableWLAN=" + wlan + "\nEnableLAN=" + lan + "\nEnablePanel=1\nEnableAOSS=0\nEnableWPS=1\n";
        }

        [Fact]
        public void ModelsComeInListOrderWithTheirIdsAndConnectionFlags()
        {
            WriteInis("PID_0A02");

            var models = ModelInfoClass.GetModelInfoList();

            Assert.Equal(2, models.Count);
            Assert.Equal("ADS-1100W", models[0].modelName);
            // The asserted ids lack the VID_ and PID_ part written in the file, so the parser must
            // split off a prefix and keep only the rest.
            Assert.Equal("04F9", models[0].vendorId);
            Assert.Equal("0A01", models[0].productId);
            Assert.Equal(1, models[0].enableWLAN);
            Assert.Equal("ADS-2200", models[1].modelName);
            Assert.Equal(0, models[1].enableLAN);
        }

        [Fact]
        public void ProductIdWithoutItsPrefixThrows()
        {
            WriteInis("0A02");

            // Because that prefix is missing, the whole list call throws IndexOutOfRangeException
            // rather than returning the models it could read.
            Assert.Throws<IndexOutOfRangeException>(() => ModelInfoClass.GetModelInfoList());
        }
    }
}
