/*
 * Copies the source file to the destination through the resolved IFileIO service. Any exception is
 * recorded as the last error under this class's function code and is not rethrown. The method
 * awaits nothing, so the returned task has already finished when the call returns.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.Common.Converter;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Common.Log;

namespace Elravo.Libraries.Converter
{
	public class FileConverter : ErrorBase, IFileConverter
	{
		protected override FunctionCode FunctionCode => FunctionCode.TransferImageFormat;

		public async Task ConvertFileName(string src, string dst)
		{
			try
			{
				RDI.Resolve<IFileIO>().CopyFile(src, dst);
			}
			catch (Exception e)
			{
				SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e
																				, FunctionCode
																				, MajorCode.Unknown
																				, MinorCode.UnknownException));
			}
		}
	}
}
