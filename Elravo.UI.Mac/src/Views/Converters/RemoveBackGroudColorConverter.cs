/*
 * Maps the background color removal setting onto radio button states. The converter parameter
 * names the CopyColorMode that a button stands for, and the result is on only when it equals the
 * current mode.
 */
using System;
using System.Globalization;
using AppKit;
using Elravo.Common.Descriptor.Element;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    //------------------------------------------------------------------
	/// <summary>
	/// 背景色除去設定 のラジオボタンの状態の変更変換を行うコンバーターです。
	/// </summary>
	//------------------------------------------------------------------
    public class RemoveBackGroudColorConverter : MvxValueConverter<CopyColorMode, NSCellStateValue>
    {
        #region コンバーター変換メソッド群（実装クラス）
		/// <summary>
		/// ViewModelのプロパティを、Viewが利用できる形式に変換します。
		/// </summary>
		/// <param name="value">入力値</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
		/// <returns>変換後の値</returns>
		protected override NSCellStateValue Convert(CopyColorMode value, Type targetType
		                                            , object parameter, CultureInfo culture)
        {
			// The parameter must be a boxed CopyColorMode; null or any other type makes the
			// unboxing throw.
			if (value != (CopyColorMode)parameter)
            {
                // 0 is the off state.
                return 0;
            }

            // 1 is the on state, given only to the matching mode.
            return (NSCellStateValue)1;
        }
        #endregion
    }
}
