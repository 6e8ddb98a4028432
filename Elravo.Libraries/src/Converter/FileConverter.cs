/*
 * Implements IFileConverter's file-name conversion as a plain copy from src to dst through the
 * IFileIO service resolved from RDI. Failure is reported through ErrorBase's last-error state
 * instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Error;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Converter;

namespace Elravo.Libraries.Converter
{
    /// <summary>
    /// ファイルコンバーター(実装)
    /// </summary>
    public class FileConverter : ErrorBase, IFileConverter
    {
        /// <summary>
        /// 機能コードを返す
        /// </summary>
        protected override FunctionCode FunctionCode
        {
            get { return FunctionCode.FileConverter; }
        }

        /// <summary>
        /// 正常系で実行する時のメソッド
        /// </summary>
        public async Task ConvertFileName(string src, string dst)
        {
            try
            {
                //ファイルのコピー
                await RDI.Resolve<IFileIO>().CopyFile(src, dst).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Failures are stored via SetLastErrorInfo rather than rethrown, so the returned
                // task always completes normally and callers must check the last error to detect a
                // failed copy.
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode, MajorCode.NoError, MinorCode.NoError));
                return;
            }
        }
    }
}
