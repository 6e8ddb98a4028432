using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// ドライバ導入促進ダイアログサービス
  /// </summary>
  public class PrinterDriverRequiredDialogService : IPrinterDriverRequiredDialogService
  {
    /// <summary>
    /// ダイアログを表示します
    /// </summary>
    /// <param name="deviceInfoCapability">機器情報</param>
    /// <param name="titleResourceID">リソースタイトルID</param>
    public void Show(DeviceInfoCapability deviceInfoCapability, string titleResourceID)
    {
    }

    /// <summary>
    /// AutoDeviceSelectedを設定する
    /// </summary>
    public void AutoDeviceSelected(bool autoDeviceSelected)
    {
    }

    /// <summary>
    /// ダイアログを閉じます
    /// </summary>
    public void Dismiss()
    {
    }
  }
}
