/*
 * Mutable display name and normal and pressed icon paths for one ScanKeyType, taken from
 * PushScanSettingInfo.Types.
 */
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;

namespace Elravo.UI.Core.Services {
  public class ScanKeySettingDisplayInfo {
    public string DisplayName { get; set; }
    public string NormalIconPath { get; set; }
    public string PressedIconPath { get; set; }
    public ScanKeyType ScanKeyType { get; set; }
  }
}
