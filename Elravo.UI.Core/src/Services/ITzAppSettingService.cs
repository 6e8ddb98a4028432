using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Saves and loads time zone feature settings; Set reports whether the save succeeded.
    /// </summary>
    public interface ITzAppSettingService
    {
        /// <summary>
        ///     タイムゾーン機能の設定を保存する
        /// </summary>
        /// <param name="tzAppSetting">タイムゾーン機能の設定</param>
        bool Set(TzAppSettings tzAppSetting);

        /// <summary>
        ///     保存されているタイムゾーン機能の設定を取得する。
        /// </summary>
        TzAppSettings Get();
    }
}
