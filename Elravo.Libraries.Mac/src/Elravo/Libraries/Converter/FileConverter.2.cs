/*
 * Copies a source file to a destination through the IFileIO obtained from RDI.Resolve. Any
 * exception is turned into stored last-error information instead of escaping to the caller.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.Common.Converter;

namespace Elravo.Libraries.Converter
{
    public class FileConverter : ErrorBase, IFileConverter
    {
        protected override FunctionCode FunctionCode => ConvertFunctionCode.FileConverter;

        public async Task ConvertFileName(string src, string dst)
        {
            try
            {
                await RDI.Resolve<IFileIO>().CopyFile(src, dst).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Callers learn of a failure only through the inherited last-error state; the
                // returned task completes normally either way.
                SetLastErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(e
                        , FunctionCode
                        , default(MajorCode)
                        , default(MinorCode)
                    )
                );
            }

            return;
        }
    }
}
