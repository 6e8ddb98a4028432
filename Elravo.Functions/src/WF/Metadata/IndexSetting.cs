using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using Elravo.Functions.WF;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;


namespace Elravo.Functions.WF.Metadata
{
    /// <summary>The index setting</summary>
    [DataContract]
    public class IndexSetting
    {
        /// <summary>Gets or sets Should index save as file.</summary>
        [DataMember]
        public bool ShouldSaveIndex { get; set;}
        /// <summary>Gets or sets if the index file should be overwritten.</summary>
        [DataMember]
        public bool ShouldOverwrite{ get; set;}
        /// <summary>Gets or sets the file type.</summary>
        [DataMember]
        public IndexFileSetting.Types.IndexFileType FileType { get; set;}
        /// <summary>Gets or sets the file name.</summary>
        [DataMember]
        public string FileName { get; set;}
        /// <summary>Gets or sets should user egnlish-calendar.</summary>
        [DataMember]
        public bool ShouldUseEnglishCalendar { get; set;}
        /// <summary>Gets or sets the folder path type.</summary>
        [DataMember]
        public IndexFileSetting.Types.FolderPathType FolderPathType { get; set;}
        /// <summary>Gets or sets the folder path.</summary>
        [DataMember]
        public string FolderPath { get; set;}
        /// <summary>Gets or sets the output type.</summary>
        [DataMember]
        public IndexFileSetting.Types.OutputSettingsType OutputType { get; set;}
        /// <summary>Gets or sets if only add index on fist page.</summary>
        [DataMember]
        public bool ShouldOnlyAddFirstPage { get; set;}
        /// <summary>Gets or sets if add index data name.</summary>
        [DataMember]
        public bool ShouldAddIndexDataName { get; set;}
        /// <summary>Gets or sets the list of index data.</summary>
        [DataMember]
        public List<IndexFileSetting.Types.IndexDataType> DataTypeList { get; set;}
        /// <summary>Gets or sets the custom string 1.</summary>
        [DataMember]
        public string String1 { get; set;}
        /// <summary>Gets or sets the custom string 2.</summary>
        [DataMember]
        public string String2 { get; set;}

        /// <summary>
        /// Copies a protobuf IndexFileSetting into a serializable form; a null indexFileSetting
        /// throws NullReferenceException.
        /// </summary>
        public IndexSetting(IndexFileSetting indexFileSetting)
        {
            ShouldSaveIndex = indexFileSetting.ShouldSaveIndex;
            ShouldOverwrite = indexFileSetting.ShouldOverwrite;
            FileType = indexFileSetting.FileType;
            FileName = indexFileSetting.FileName;
            ShouldUseEnglishCalendar = indexFileSetting.ShouldUseEnglishCalendar;
            FolderPathType = indexFileSetting.FolderPathType;
            FolderPath = indexFileSetting.FolderPath;
            // The source property is OutputSetting while this one is OutputType, so the JSON
            // member name differs from the source field.
            OutputType = indexFileSetting.OutputSetting;
            ShouldOnlyAddFirstPage = indexFileSetting.ShouldOnlyAddFirstPage;
            ShouldAddIndexDataName = indexFileSetting.ShouldAddIndexDataName;
            // DataTypeList is copied into a new list, so later changes to either side do not reach
            // the other.
            DataTypeList = new List<IndexFileSetting.Types.IndexDataType>(indexFileSetting.DataTypeList);
            String1 = indexFileSetting.String1;
            String2 = indexFileSetting.String2;
        }

        /// <summary>
        /// Internal, unlike SerializeToJson, which is public; only this assembly can read the JSON
        /// back.
        /// </summary>
        internal static IndexSetting DeserializeFromJson(string jsonStr)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                // IndexSetting has no parameterless constructor, but the DataContract serializer
                // creates instances without calling any constructor.
                DataContractJsonSerializer serializerIndexSet = new DataContractJsonSerializer(typeof(IndexSetting));
                return serializerIndexSet.ReadObject(ms) as IndexSetting;
            }
        }

        public string SerializeToJson()
        {
            using (MemoryStream msObj = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(IndexSetting));
                serializer.WriteObject(msObj, this);
                byte[] json = msObj.ToArray();
                return Encoding.UTF8.GetString(json, 0, json.Length);
            }
        }
    }
}
