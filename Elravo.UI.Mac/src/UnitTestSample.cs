/*
 * Passes both NSStrings to Foundation's NSString.Contains and returns its result directly.
 */
using Foundation;

namespace Elravo.UI.Mac
{
    /// <summary>
    /// Mac側での参照先の確認用サンプル
    /// Calcエンジンを追加しようとした際に失敗したため追加しました
    /// 2020/03/20
    /// </summary>
    public class UnitTestSample
    {
        public bool NSStringContains(NSString param1, NSString param2)
        {
            return param1.Contains(param2);
        }
    }
}
