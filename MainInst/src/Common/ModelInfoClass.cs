/*
 * Loads the catalogue of supported device models from INI files next to the executable. The
 * ModelInfo section of MainInst.ini names a second INI file. That file's ModelList section gives a
 * Count and numbered keys "1".."Count", and each key names a per-model section. Each such section
 * becomes one ModelInfo value: VendorID and ProductID are split on underscores, and the Enable
 * flags are parsed as integers. A missing key or a malformed number throws from the dictionary
 * lookup or int.Parse; the entry is not skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
namespace MainInst.Common
{
    class ModelInfoClass
    {
        /// <summary>
        /// One model's identifiers plus one capability flag per connection or setup method; callers
        /// treat any nonzero Enable value as enabled.
        /// </summary>
        public struct ModelInfo
        {
            public string modelName;

            public string vendorId;

            public string productId;

            public string deviceId;

            public string networkSearchName;

            public string scannerDriverName;

            public string hostName;

            public string modelMDL;
     
            public int enableUSB;

            public int enableWLAN;

            public int enableLAN;

            public int enablePanel;

            public int enableAOSS;

            public int enableWPS;
            
        }

        public static List<ModelInfoClass.ModelInfo> GetModelInfoList()
        {
            List<ModelInfoClass.ModelInfo> modelInfoList = new List<ModelInfo>();

            IniFile iniFile = new IniFile(System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MainInst.ini"));
            Dictionary<string, string> modelFileInfo = iniFile.EnumKeyValues("ModelInfo");  
            string modelMDLFileName = string.Empty;
            // Without a FilePath key the name stays empty, so the path combined below is just the
            // executable's directory.
            if (modelFileInfo.ContainsKey("FilePath"))
            {
                modelMDLFileName = modelFileInfo["FilePath"];
            }

            IniFile modelMDLIniFile = new IniFile(System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), modelMDLFileName));
            Dictionary<string, string> modelFileMDLInfo = modelMDLIniFile.EnumKeyValues("ModelList");
            // Count bounds the 1-based loop: a Count of 3 reads the keys "1", "2" and "3" from
            // ModelList.
            int Count = int.Parse(modelFileMDLInfo["Count"]);
            for (int i = 1; i <= Count; i++)
            {
                string m_Node = modelFileMDLInfo[System.Convert.ToString(i)];
                Dictionary<string, string> info = modelMDLIniFile.EnumKeyValues(m_Node);
         
                ModelInfo modelInfo = new ModelInfo();
                modelInfo.modelName = info["ModelName"];
                // Only the second underscore-separated piece is kept, so "ab_cd" gives "cd" and
                // "a_b_c" gives "b". A value with no underscore makes index 1 throw
                // IndexOutOfRangeException.
                string[] vendorId = info["VendorID"].Split('_');
                modelInfo.vendorId = vendorId[1];
                string[] productId = info["ProductID"].Split('_');
                modelInfo.productId = productId[1];
                modelInfo.deviceId = info["DeviceID"];
                modelInfo.networkSearchName = info["NetworkSearchName"];
                modelInfo.scannerDriverName = info["ScannerDriverName"];
                modelInfo.modelMDL = info["ModelMDL"];
                modelInfo.enableUSB = int.Parse(info["EnableUSB"]);
                modelInfo.enableWLAN = int.Parse(info["EnableWLAN"]);
                modelInfo.enableLAN = int.Parse(info["EnableLAN"]);
                modelInfo.enablePanel = int.Parse(info["EnablePanel"]);
                modelInfo.enableAOSS = int.Parse(info["EnableAOSS"]);
                modelInfo.enableWPS = int.Parse(info["EnableWPS"]);
                modelInfoList.Add(modelInfo);
            }

            return modelInfoList;
        }

        /// <summary>
        /// Fills one ModelInfo from every section of the given file in turn, so with several
        /// sections the fields end with the last section's values. Only the name, the vendor and
        /// product IDs, the device ID and the search name are set; the Enable flags stay 0.
        /// </summary>
        private static ModelInfo GetModelInfo(string strModelFilePath)
        {
            ModelInfo modelInfo = new ModelInfo();

            IniFile objIniFile = new IniFile(strModelFilePath);

            foreach (string mdlNode in objIniFile.EnumSections())
            {
                string[] vendorId = objIniFile[mdlNode, "VendorID"].Split('_');
                string[] productId = objIniFile[mdlNode, "ProductID"].Split('_');

                modelInfo.modelName = objIniFile[mdlNode, "ModelName"];
                modelInfo.vendorId = vendorId[1];
                modelInfo.productId = productId[1];
                modelInfo.deviceId = objIniFile[mdlNode, "DeviceID"];
                modelInfo.networkSearchName = objIniFile[mdlNode, "NetworkSearchName"];
            }

            return modelInfo;
        }
    }
}
