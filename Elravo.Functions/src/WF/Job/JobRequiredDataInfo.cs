/*
 * Holds what a job needs in input data: an execution mode, a required count, an output file type,
 * whether blank pages count, and a per-key table of metadata mergers. The table starts with a
 * FilePathList merger. Callers may replace or add mergers, and lookups for unregistered keys get a
 * DefaultMerger.
 */
using System.Collections.Generic;
using Elravo.Functions.WF.Metadata;
using Elravo.Functions.WF.Metadata.Merger;

namespace Elravo.Functions.WF.Job
{
    public class JobRequiredDataInfo
    {
        /// <summary>
        /// Each instance owns its own table.
        /// </summary>
        private readonly Dictionary<MetadataKey, IMetadataMerger> _dictMetadataMerger = new Dictionary<MetadataKey, IMetadataMerger> { { MetadataKey.FilePathList, new FilePathListMerger() } };

        public JobDataExecutionType DataType { get; set; }

        public Elravo.Common.Descriptor.Element.FileType OutputFileType { get; set; }

        public int RequiredDataCount { get; set; }

        public bool CountBlankPageAsRequiredData { get; set; }

        public IMetadataMerger GetMetadataMerger(MetadataKey key)
        {
            // 只访问不更改
            if (_dictMetadataMerger.ContainsKey(key))
                return _dictMetadataMerger[key];

            // Not stored, so every miss yields a new instance.
            return new DefaultMerger();
        }

        /// <summary>
        /// Overwrites any existing entry, FilePathList included, instead of failing on a duplicate
        /// key as Add alone would.
        /// </summary>
        public void SetMetadataMerger(MetadataKey key, IMetadataMerger merger)
        {
            if (_dictMetadataMerger.ContainsKey(key))
            {
                _dictMetadataMerger[key] = merger;
                return;
            }

            _dictMetadataMerger.Add(key, merger);
        }

        public override string ToString()
        {
            // For example, "Data type : DataCountSpecified, Required data count : 3".
            return string.Format("Data type : {0}, Required data count : {1}", this.DataType, this.RequiredDataCount);
        }

        public enum JobDataExecutionType
        {
            /// <summary>
            /// 不需要数据
            /// </summary>
            NoDataConditions = 0,

            /// <summary>
            /// 全部数据
            /// </summary>
            AllDataRequired = 1,

            /// <summary>
            /// 指定数量的数据
            /// </summary>
            DataCountSpecified = 2,

            /// <summary>
            /// 连续数据
            /// </summary>
            SequentialDataConditions = 3,
        }

    }
}
