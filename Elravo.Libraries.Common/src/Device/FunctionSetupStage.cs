/*
 * Counts the pages of the function setup screen flow from a device's capability list, and holds
 * the stage currently shown.
 */
using Elravo.Common.Descriptor.Device;
using System.Linq;

namespace Elravo.Libraries.Common.Device
{
  /// <summary>
  /// ファンクションセットアップ画面遷移管理クラス。
  /// </summary>
  public class FunctionSetupStage
  {
    public SetupStage Stage { get; private set; }

    public FunctionSetupStage(SetupStage stage)
    {
      this.Stage = stage;
    }

    public static int GetTotalStageNum(DeviceInfoCapability cap)
    {
      // There are three base pages, plus one for each SupportScanToPc entry and one for each
      // SupportFaxSend entry; a list holding each of them once gives 3 + 1 + 1 = 5.
      int pageCount = 3;
      /* プッシュスキャン有り立てPageを１足す */
      int pushScanCount = cap.SupportedFunctionsList.Where(f => f == DeviceInfoCapability.Types.SupportFunction.SupportScanToPc).Count();
      int faxSendCount = cap.SupportedFunctionsList.Where(f => f == DeviceInfoCapability.Types.SupportFunction.SupportFaxSend).Count();
      return pageCount + pushScanCount + faxSendCount;
    }
  }
}
