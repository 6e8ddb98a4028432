using System;

namespace Elravo.UI.Core.Services
{
	public class ScanFileNameService : IScanFileNameService
	{
		/// <summary>
		/// ファイル名を作る(datetimeで)
		/// </summary>
		/// <param name="prefix">接頭語</param>
		/// <param name="dt">DateTime</param>
		/// <param name="ext">拡張子</param>
		/// <param name="index">ファイルにIndexが必要であれば使用する</param>
		/// <returns>作られたファイル名</returns>
		public string GetFileName(string prefix, DateTime? dt, string ext, uint? index = null)
		{
			// A null date leaves the date part empty, so the name is just prefix followed by ext.
			string date = dt.HasValue ? dt.Value.ToString("yyyy-MM-dd_HHmmss") : string.Empty;

			if (index is null)
			{
				return $"{prefix}{date}{ext}";
			}
			else
			{
				// D3 pads the index to three digits: 7 gives _007, while 1234 stays _1234.
				return $"{prefix}{date}_{index:D3}{ext}";
			}
		}

		/// <summary>
		/// ファイル名を作る(datetimeで)
		/// </summary>
		/// <param name="prefix">接頭語</param>
		/// <param name="dt">DateTime</param>
		/// <param name="ext">拡張子</param>
		/// <param name="count">ファイルの枚数</param>
		/// <param name="index">ファイルにIndexが必要であれば使用する</param>
		/// <returns>作られたファイル名</returns>
		public string GetOtherFileName(string prefix, DateTime? dt, string ext, uint count, uint? index = null)
		{
			string date = dt.HasValue ? dt.Value.ToString("yyyy-MM-dd_HHmmss") : string.Empty;

			if (index is null)
			{
				// The count follows a space in parentheses: count 3 adds " (3)" before ext.
				return $"{prefix}{date} ({count}){ext}";
			}
			else
			{
				return $"{prefix}{date}_{index:D3} ({count}){ext}";
			}
		}
	}
}
