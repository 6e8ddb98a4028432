using System;

namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// IString取得IFクラス　CPString.cs
    /// </summary>
    public interface IStringService
    {
        String GetString(String id);
    }
}
