/*
 * Mutable holder for one workflow run's data: mode flags, image info, imported metadata, saved
 * file names, a save counter and settings objects. The lists and the metadata start as new empty
 * instances, so they can be appended to without null checks. The settings and ScanParam start null
 * until assigned, and EmailServerSetting can only be set from inside this assembly.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.WF.Metadata;
using System.Collections.Generic;

namespace Elravo.Functions.WF
{
    public class WorkflowData
    {
        /// <summary>
        /// ハイエンドの機種で実行しているか
        /// </summary>
        public bool IsHighEndModel;
        /// <summary>
        /// このワークフローがPull型のワークフロー化否か
        /// </summary>
        public bool IsPullWorkflow;
        /// <summary>
        /// DistributeData.exeを実行する前に必要なデータ
        /// yyyyMMddHHmmss_HasCc_dataName.inf
        /// 0-13位,yyyyMMddHHmmss
        /// 15位,CcCounter
        /// 17位のスペースは入ってない
        /// 18-位,dataName
        /// </summary>
        public bool ContainsCcCounter;

        /// <summary>
        /// The field and property initializers still run here, while the bool flags default to
        /// false and SaveFileExecuteCount to zero.
        /// </summary>
        public WorkflowData()
        {
        }

        /// <summary>
        /// （エラー通知用）実行ワークフローにより生成される最終データであるかどうかを指示のファイルが状態
        /// </summary>
        public bool LastData { get; set; }

        public List<ImageInfo> ImageInfoList = new List<ImageInfo>();

        /// <summary>
        /// 外部ソフトから読み込んだメタデータリスト
        /// </summary>
        public IMetadata Metadata = new WorkflowMetadata();

        /// <summary>
        /// 保存されたファイルリスト
        /// </summary>
        public List<string> SavedFileList { get; set; } = new List<string>();

        /// <summary>
        /// 外部ソフト出力ファイル保存実行回数
        /// </summary>
        public int SaveFileExecuteCount { get; set; }

        /// <summary>
        /// 分離条件の取得したあの情報
        /// </summary>
        public SeparationSetting SeparationSetting { get; set; }

        /// <summary>
        /// メール設定
        /// </summary>
        public EmailServerSetting EmailServerSetting { get; internal set; }

        public ScanParam ScanParam { get; set; }
    }
}
