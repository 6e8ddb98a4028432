/*
 * Display name and normal and pressed icon paths for one print source.
 */
namespace Elravo.UI.Core.Services {
  public class PrintSourceDisplayInfo {
    public string DisplayName { get; set; }
    public string NormalIconPath { get; set; }
    public string PressedIconPath { get; set; }
    public PrintSource PrintSource { get; set; }
  }
}
