/*
 * Registers or releases a device's push scan key by running the BrScanKeyEventMgr executable with
 * elevation and mapping its exit code to a PushScanSettingResult. SetupAsync and UnregisterAsync
 * check their arguments, then on a pool thread call ExecuteBrScanKeyEventMgr. That method builds a
 * command line for the connection type with CreateArguments, runs it through RunProcess and
 * converts the code with TranslateCode. Only the first PushScanSetting's RegistrationInfo is used.
 * The executable path is resolved in the constructor through the virtual GetBrScanKeyEventMgrPath,
 * and the public property can be reassigned afterwards.
 */
namespace Elravo.Libraries.Windows.Device;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Device;

/// <summary>
/// Definition of a class that accessing API to perform push scan key registration.
/// </summary>
public class PushScanSetup : IPushScanSetup
{
    /// <summary>
    /// These are the only codes TranslateCode tells apart; every other value, including the -1 that
    /// RunProcess returns for unexpected exceptions, becomes Failure.
    /// </summary>
    private const int PUSH_SCAN_SETTING_SUCCESS = 0;
    private const int PUSH_SCAN_SETTING_ERROR = -1;
    private const int PUSH_SCAN_SETTING_CANCEL = 1223;

    /// <summary>
    /// Property of the path to the registration/release program for push scan key to the BRPCL v3 driver.
    /// </summary>
    public string BrScanKeyEventMgrPath { get; set; }

    /// <summary>
    /// Constructor of PushScanSetup class.
    /// </summary>
    public PushScanSetup()
    {
        // Because this virtual call is made from the base constructor, an override such as the
        // stub's supplies the path before any derived constructor body runs.
        BrScanKeyEventMgrPath = GetBrScanKeyEventMgrPath();
    }

    /// <inheritdoc />
    public async Task<PushScanSettingResult> SetupAsync(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo, string displayName = null)
    {
        // Setup needs at least one setting whose first entry has a non-empty RegistrationInfo,
        // plus device info. Because the method is async, the ArgumentException ends up in the
        // returned task rather than being thrown at the call.
        if (pushScanSettings == null || pushScanSettings.Count == 0 || string.IsNullOrEmpty(pushScanSettings.FirstOrDefault()?.RegistrationInfo) || devinfo == null)
        {
            throw new ArgumentException("Argument is incorrect.");
        }

        return await Task.Run(() =>
        {
            // Passing true selects the /E registration argument set.
            return ExecuteBrScanKeyEventMgr(wndHandle, devinfo, pushScanSettings.FirstOrDefault().RegistrationInfo, true);
        });
    }

    /// <inheritdoc />
    public async Task<PushScanSettingResult> UnregisterAsync(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo)
    {
        // Release does not require RegistrationInfo; a null value on the first setting becomes an
        // empty /A value below.
        if (pushScanSettings == null || pushScanSettings.Count == 0 || devinfo == null)
        {
            throw new ArgumentException("Argument is incorrect.");
        }

        return await Task.Run(() =>
        {
            var registrationInfo = pushScanSettings.FirstOrDefault()?.RegistrationInfo ?? string.Empty;
            var ret = ExecuteBrScanKeyEventMgr(wndHandle, devinfo, registrationInfo, false);
            // A Failure from the tool during release is only logged and then reported as Success,
            // so this method returns either Success or Cancel.
            if (ret == PushScanSettingResult.Failure)
            {
                var message = "During the execution of the release process of scan key registration, an error has occurred in the BrScanKeyEventMgr.";
                // Wait blocks the pool thread until the log entry is written, so it lands before
                // the result is returned.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, message, LogTypeGroup.Device).Wait();
                ret = PushScanSettingResult.Success;
            }

            return ret;
        });
    }

    /// <summary>
    /// Get path for BrScanKeyEventMgr.
    /// </summary>
    /// <returns>file path of BrScanKeyEventMgr.</returns>
    protected virtual string GetBrScanKeyEventMgrPath()
    {
        // The tool is expected beside the entry assembly; for example, an entry assembly at
        // C:\App\Host.exe gives C:\App\BrScanKeyEventMgr.exe.
        Assembly execAssembly = Assembly.GetEntryAssembly();

        // get path.
        var filename = @"BrScanKeyEventMgr.exe";
        return Path.Combine(Path.GetDirectoryName(execAssembly.Location), filename);
    }

    private PushScanSettingResult ExecuteBrScanKeyEventMgr(IntPtr wndHandle, DeviceInfoCapability devinfo, string registrationInfo, bool register = true)
    {
        // This chains argument building, process execution and code translation, so the caller
        // only sees PushScanSettingResult values.
        return this.TranslateCode(this.RunProcess(this.BrScanKeyEventMgrPath, this.CreateArguments(devinfo, registrationInfo, register), wndHandle));
    }

    private int RunProcess(string brScanKeyEventMgrPath, string arguments, IntPtr wndHandle)
    {
        ProcessStartInfo startInfo = CreateStartInfo(brScanKeyEventMgrPath, arguments, wndHandle);

        try
        {
            using (Process proc = Process.Start(startInfo))
            {
                const int timeout = 10 * 1000;
                // The wait is at most 10 seconds. If the process is still running afterwards,
                // reading ExitCode throws InvalidOperationException, which the general catch turns
                // into -1 and therefore Failure.
                proc.WaitForExit(timeout);
                return proc.ExitCode;
            }
        }
        catch (Win32Exception ex)
        {
            // When the start itself fails with a Win32Exception, its native code is returned as if
            // it were an exit code, so a native code of 1223 maps to Cancel.
            return ex.NativeErrorCode;
        }
        catch
        {
            return PUSH_SCAN_SETTING_ERROR;
        }
    }

    private string CreateArguments(DeviceInfoCapability devinfo, string registrationInfo, bool register = true)
    {
        if (register)
        {
            // An interface other than network or USB produces an empty argument string, and the
            // tool is still started with no arguments.
            switch (devinfo.ConnectionInfo.Interface)
            {
                case ConnectionType.IPV4_NETWORK:
                    return @"/E "
                           + "/I=\"" + EscapeArgument(devinfo.ConnectionInfo.IpAddress) + "\" "
                           + "/N=\"" + EscapeArgument(devinfo.ConnectionInfo.NodeName) + "\" "
                           + "/A=\"" + EscapeArgument(registrationInfo) + "\""
                           + GetLogOption();
                case ConnectionType.USB:
                    // Vendor and product IDs are written with ToString and are not escaped; the
                    // serial number and registration info are escaped.
                    return @"/E "
                           + "/V=\"" + devinfo.ConnectionInfo.VendorId.ToString() + "\" "
                           + "/P=\"" + devinfo.ConnectionInfo.ProductId.ToString() + "\" "
                           + "/S=\"" + EscapeArgument(devinfo.SerialNumber) + "\" "
                           + "/A=\"" + EscapeArgument(registrationInfo) + "\""
                           + GetLogOption();
                default:
                    return string.Empty;
            }
        }
        else
        {
            switch (devinfo.ConnectionInfo.Interface)
            {
                case ConnectionType.IPV4_NETWORK:
                    // The release form swaps /E for /U and appends /C after the /A value.
                    return @"/U "
                           + "/I=\"" + EscapeArgument(devinfo.ConnectionInfo.IpAddress) + "\" "
                           + "/N=\"" + EscapeArgument(devinfo.ConnectionInfo.NodeName) + "\" "
                           + "/A=\"" + EscapeArgument(registrationInfo) + "\""
                           + "/C"
                           + GetLogOption();
                case ConnectionType.USB:
                    return @"/U "
                           + "/V=\"" + devinfo.ConnectionInfo.VendorId.ToString() + "\" "
                           + "/P=\"" + devinfo.ConnectionInfo.ProductId.ToString() + "\" "
                           + "/S=\"" + EscapeArgument(devinfo.SerialNumber) + "\" "
                           + "/A=\"" + EscapeArgument(registrationInfo) + "\""
                           + "/C"
                           + GetLogOption();
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// A null value stays null and concatenates as nothing; for example, a"b becomes ab.
    /// </summary>
    private static string EscapeArgument(string value)
    {
        // Quotes would end the quoted value and let it add further options.
        return value?.Replace("\"", string.Empty);
    }

    /// <summary>
    /// The option is added only when the logger's OutputFlag is non-zero. It points at
    /// BrScanKeyEventMgr.log in the application log's folder and starts with a space so it can
    /// follow the last quoted value. Any exception yields an empty option, so logging problems
    /// never stop the tool from running.
    /// </summary>
    private static string GetLogOption()
    {
        var option = new StringBuilder();
        try
        {
            var logger = LogOutput.GetInstance();
            if (logger.OutputFlag != 0)
            {
                var fileInfo = new FileInfo(logger.LogFilePath);
                var logfilePath = Path.Combine(fileInfo.Directory.FullName, "BrScanKeyEventMgr.log");
                option.Append(" /L=\"");
                option.Append(logfilePath);
                option.Append("\"");
            }
        }
        catch (Exception)
        {
        }

        return option.ToString();
    }

    private static ProcessStartInfo CreateStartInfo(string brScanKeyEventMgrPath, string arguments, IntPtr wndHandle)
    {
        // The RunAs verb with UseShellExecute requests elevated execution, and ErrorDialog shows
        // start errors in a dialog owned by wndHandle.
        return new ProcessStartInfo
        {
            FileName = brScanKeyEventMgrPath,
            CreateNoWindow = true,
            Arguments = arguments,
            Verb = "RunAs",
            UseShellExecute = true,
            ErrorDialog = true,
            ErrorDialogParentHandle = wndHandle,
        };
    }

    private PushScanSettingResult TranslateCode(int code)
    {
        switch (code)
        {
            // Exit code 0 is the only value treated as success.
            case PUSH_SCAN_SETTING_SUCCESS:
                return PushScanSettingResult.Success;
            case PUSH_SCAN_SETTING_CANCEL:
                return PushScanSettingResult.Cancel;
            default:
                return PushScanSettingResult.Failure;
        }
    }
}
