using Elravo.Common.Descriptor.Device;

namespace Elravo.Libraries.Common.Device
{
  /// <summary>
  /// One push-scan registration, tying a registration string to a key event.
  /// </summary>
  public class PushScanSetting
  {
    /// <summary>
    /// プッシュスキャで登録する情報
    /// "FilingBox(スキャン)" , "FB_Color"など
    /// </summary>
    public string RegistrationInfo;

    /// <summary>
    /// キーイベント
    /// </summary>
    public KeyEvent KeyEvent;
  }
}
