namespace Elravo.Libraries.Windows.Device;

/// <summary>
/// Definition of a stub class that accessing API to perform push scan key registration.
/// </summary>
public class PushScanSetupStub : PushScanSetup
{
    /// <summary>
    /// Get path for BrScanKeyEventMgr will return empty in this stub.
    /// </summary>
    /// <returns>empty file path of BrScanKeyEventMgr.</returns>
    protected override string GetBrScanKeyEventMgrPath()
    {
        // The BrScanKeyEventMgr will not use.The "PushScanSetupStub" is use For testing.
        return string.Empty;
    }
}
