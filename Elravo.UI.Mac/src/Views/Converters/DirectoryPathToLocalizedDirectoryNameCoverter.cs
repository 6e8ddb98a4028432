using System;
using System.Globalization;
using MvvmCross.Converters;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
	/// カレントディレクトリのパスから正式名称付きのパスに変換するコンバーターです。
    /// </summary>
	public class DirectoryPathToLocalizedDirectoryNameCoverter : MvxValueConverter<IDirectory, string>
    {
        #region 静的メソッド群
		
        //---------------------------------------------------------------
        /// <summary>
        /// 国際化対応したディレクトリ名を返します。
        /// </summary>
        /// <returns>ディレクトリ名</returns>
        /// <param name="dir">ディレクトリ情報</param>
        //---------------------------------------------------------------
        public static string GetLocalizedDirectoryName(IDirectory dir)
        {
			// A null directory passes a null path on to DirectoryUtils. This method adds no
			// handling of its own for that case.
			return DirectoryUtils.GetLocalizedDirectoryName(dir?.Path);
        }

        #endregion
		
        #region コンバーター変換メソッド群（実装クラス）
        /// <summary>
        /// Convert the specified Value, TargetType, ParameterConvert and Culture.
        /// </summary>
		/// <param name="value">New value produced by the binding source (views)</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
        /// <returns>The new value to use in the application object</returns>
        //---------------------------------------------------------------
        protected override string Convert(IDirectory value, Type targetType, object parameter
            , CultureInfo culture)
        {
			// This shares the static method, so code that sets a field directly gets the same name
			// text as a bound field.
			return GetLocalizedDirectoryName(value);
        }
        #endregion
    }
}
