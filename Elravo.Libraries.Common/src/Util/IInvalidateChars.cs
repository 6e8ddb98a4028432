/*
 * Exposes the character strings as a getter-only list.
 */
using System.Collections.Generic;

namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// 文字制限をMacCloudServiceに確認する
    /// </summary>
    public interface IInvalidateChars
    {
        List<string> InvalidateChars { get; }
    }
}
