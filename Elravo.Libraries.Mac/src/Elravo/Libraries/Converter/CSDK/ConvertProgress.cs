using System;

namespace Elravo.Libraries.Converter.CSDK
{
	/// <summary>
	///		文書のOCR状態を表すデリゲートです.
	/// </summary>
	public delegate void ConvertProgress(int currentPage, int totalPage);
}
