/*
 * Maps the copy enlarge/reduce setting onto radio button states. The converter parameter names the
 * option that a button stands for, and the result is on only when the current value equals that
 * option.
 */
using System;
using System.Globalization;
using AppKit;
using Elravo.UI.Core.Services;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
	/// コピー設定 拡大縮小設定 のラジオボタンの状態の変更変換を行うコンバーターです。
    /// </summary>
	public class EnlargeReduceToNSCellStatusConverter : MvxValueConverter<CopySettingValidator.EnlargeReduceType, NSCellStateValue>
    {
        #region コンバーター変換メソッド群（実装クラス）
		//---------------------------------------------------------------
		/// <summary>
		/// ViewModelのプロパティを、Viewが利用できる形式に変換します。
		/// </summary>
		/// <param name="value">入力値</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
		/// <returns>変換後の値</returns>
		//---------------------------------------------------------------
		protected override NSCellStateValue Convert(CopySettingValidator.EnlargeReduceType value, Type targetType
		                                            , object parameter, CultureInfo culture)
        {
			// The parameter is unboxed directly, so it must be an EnlargeReduceType; a null or any
			// other type makes this line throw.
			if (value != (CopySettingValidator.EnlargeReduceType)parameter)
            {
                // 0 is the off state.
                return 0;
            }
            // 1 is the on state, given only to the matching option.
            return (NSCellStateValue)1;
        }
        #endregion
    }
}
