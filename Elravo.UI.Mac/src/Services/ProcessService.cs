using AppKit;

namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// プロセスサービス
  /// </summary>
  public class ProcessService : Elravo.UI.Core.Services.IProcessService
  {
    /// <summary>
    /// プロセスを開始する
    /// </summary>
    /// <param name="filePath">ファイルのパス</param>
    /// <param name="arguments">引数</param>
    /// <returns>成功フラグ</returns>
    public bool Start(string filePath, string arguments)
    {
      // The arguments string is passed to OpenFile and not split into process arguments.
      return NSWorkspace.SharedWorkspace.OpenFile(filePath, arguments);
    }
  }
}
