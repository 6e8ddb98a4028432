using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Mac.Services.PushScan
{
    /// <summary>
    /// マクロのヘルプの作成サービス
    /// (現状処理の中身を空にした実装クラス)
    /// </summary>
    public class MacroHelpService : IMacroHelpService
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public MacroHelpService()
        {
        }

        /// <summary>
        /// マクロのヘルプを生成
        /// </summary>
        /// <returns>ヘルプデータ</returns>
        public string GenerateMacroHelp()
        {
            // サポート対象外の為処理なし
            throw new NotImplementedException();
        }

        /// <summary>
        /// マクロのヘルプのファイルパスを取得
        /// </summary>
        /// <returns>ファイルパス</returns>
        public string GetMacroHelpFilePath()
        {
            // サポート対象外の為処理なし
            throw new NotImplementedException();
        }
    }
}
