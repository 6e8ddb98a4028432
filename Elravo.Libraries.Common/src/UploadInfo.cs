using System;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// File ID と、その取得日時の情報を持つ構造体
    /// File IDを得てからアップロードを完了するまで24時間を過ぎたときに、
    /// ディスクの断片化防止のためにFile IDを再取得するために使います
    /// </summary>
    public class UploadInfo
    {
        /// <summary> 取得したFileID </summary>
        public string    fileId;

        /// <summary> FileIDの取得時刻 </summary>
        public DateTime  uploadDate;
    }
}
