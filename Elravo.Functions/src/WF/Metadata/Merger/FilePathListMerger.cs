/*
 * Merges two JSON file path lists by appending the delta's paths after the base's, keeping
 * duplicates; for example, ["a"] and ["b"] give ["a","b"]. Any exception from parsing, a null list
 * or serializing leaves the delta returned as is.
 */
using Elravo.Functions.WF.Metadata;
using System.Collections.Generic;

namespace Elravo.Functions.WF.Metadata.Merger
{
    public class FilePathListMerger : IMetadataMerger
    {
        public string MergeMetadata(string baseMetadata, string deltaMetadata)
        {
            try
            {
                FilePathList baseFilePathList = FilePathList.DeserializeFromJson(baseMetadata);
                FilePathList deltaFilePathList = FilePathList.DeserializeFromJson(deltaMetadata);
                FilePathList newFilePathList = new FilePathList(baseFilePathList.FileList);

                newFilePathList.FileList.AddRange(deltaFilePathList.FileList);

                return FilePathList.SerializeToJson(newFilePathList);
            }
            catch (System.Exception)
            {

            }

            return deltaMetadata;
        }
    }
}
