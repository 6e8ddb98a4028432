using System;
using System.Diagnostics.CodeAnalysis;

namespace Elravo.UI.Core.Services
{
	/// <summary>
	/// ファイルクラスインタフェース
	/// </summary>
    public interface IFile : IEntry, IEquatable<IFile>
    {
		/// <summary>
		/// ファイルの長さ
		/// </summary>
		long Length { get;}

		/// <summary>
		/// 親インスタンス情報を更新する
		/// </summary>
		void Refresh();
	}
}
