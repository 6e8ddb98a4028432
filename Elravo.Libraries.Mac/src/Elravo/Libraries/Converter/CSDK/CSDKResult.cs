/*
 * Reports the outcome of a conversion as a success, an error or a cancel, built only through the
 * three factories because the constructor is private.
 */
using System.Collections.Generic;
using err_t=Elravo.Libraries.Converter.CSDK.RecErr;
namespace Elravo.Libraries.Converter.CSDK
{
	public class CSDKResult
	{
		public err_t Error { get; private set; }
		public List<string> OutputFiles { get; private set; }
		public bool HasCanceled { get; private set; }

		private CSDKResult()
		{ }

		public static CSDKResult SuccessResult(List<string> outputFiles)
		{
			return new CSDKResult
			{
				Error = err_t.REC_OK,
				OutputFiles = outputFiles,
				HasCanceled = false,
			};
		}

		/// <summary>
		/// Error and cancel results get a fresh empty list, so OutputFiles is not null for them,
		/// while SuccessResult keeps whatever list it is given.
		/// </summary>
		public static CSDKResult ErrorResult(err_t err)
		{
			return new CSDKResult
			{
				Error = err,
				OutputFiles = new List<string>(),
				HasCanceled = false,
			};
		}

		/// <summary>
		/// Error stays REC_OK here, so callers must test HasCanceled to tell a cancel from a
		/// success.
		/// </summary>
		public static CSDKResult CancelResult()
		{
			return new CSDKResult
			{
				Error = err_t.REC_OK,
				OutputFiles = new List<string>(),
				HasCanceled = true,
			};
		}
	}
}
