/*
 * Adds a check on a UIScanCapability that reports whether AutoSize appears among the functions
 * listed as unavailable alongside edge cut.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects
{
    using System.Linq;

    /// <summary>
    ///     UIScanCapability拡張メソッドクラス
    /// </summary>
    public static class UIScancCapabilityExtenion
    {
        /// <summary>
        ///     画像の四辺が未検出の場合に、原稿サイズによる自動切り出しを行うオプションを制御する
        /// </summary>
        /// <param name="capability"> Capability値 </param>
        /// <returns> 制御設定 </returns>
        public static bool CheckUnavailableEdgeCutAndAutoSize(this UIScanCapability capability)
        {
            // Only the first edge-cut entry is read. This is null when there is no such entry or
            // its list is null.
            var edgeCutFunctions = capability.ScanUnavailableFunctionsForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == ScanAdvancedFunction.ADVANCEDFUNC_EDGE_CUT)?.AdvancedFunctionsList;
            // Returns false on a null list; otherwise true when any listed function equals
            // AutoSize.
            return edgeCutFunctions != null && edgeCutFunctions.Any(f => f == ScanAdvancedFunction.AutoSize);
        }
    }
}
