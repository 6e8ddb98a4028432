/*
 * Decides whether the current process has administrator rights, first from its own token and then
 * from the token linked to it, and answers true when a check fails in a way that leaves the
 * question undecided. The public overload wires in the two Windows checks; the delegate overload
 * holds the decision rules, TryCheck turns exceptions into null, and LogResult logs the chosen
 * route.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Elravo.Common.Log;

namespace Elravo.Notifier.Wpf.Utils;

/// <summary>
/// 이 프로세스의 Access Token에 Administrators 권한이 있는지 판정.
/// </summary>
internal static class AdminUserChecker
{
    /// <summary>
    /// <para>WindowsPrincipal.IsInRole(Administrator)로 직접 판정하고,
    /// 그 결과가 true가 아니면 UAC Linked Token으로 다시 판정합니다.</para>
    /// </summary>
    internal static bool IsAdministratorsMember()
    {
        return IsAdministratorsMember(IsInAdministratorsRoleDirect, IsLinkedTokenAdministrator);
    }

    /// <summary>
    /// <see cref="IsAdministratorsMember()"/>의 본체.
    /// Direct 판정이 이미 true일 때는 Linked 체크를 호출하지 않는다.
    /// 체크가 예외로 실패해 판정할 수 없으면 true를 반환한다.
    /// </summary>
    internal static bool IsAdministratorsMember(Func<bool> directCheck, Func<bool> linkedTokenCheck)
    {
        bool? direct = TryCheck(directCheck, "Direct");
        if (direct == true)
        {
            return LogResult(true, "Direct");
        }

        bool? linked = TryCheck(linkedTokenCheck, "LinkedToken");
        if (linked == true)
        {
            return LogResult(true, "LinkedToken");
        }

        // Only two definite false answers yield false. If either check threw, the result is true
        // with route Unknown; e.g. direct false and linked throwing gives null, skips both
        // branches above, and returns true.
        if (direct == false && linked == false)
        {
            return LogResult(false, "None");
        }

        return LogResult(true, "Unknown", 8u);
    }

    /// <summary>
    /// 한 체크 경로를 실행하되, 예외는 호출자로 전파하지 않고 로그에 남긴 뒤 null을 반환한다.
    /// </summary>
    private static bool? TryCheck(Func<bool> check, string checkName)
    {
        try
        {
            return check();
        }
        catch (Exception ex)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Exception, $"Exception in IsAdministratorsMember ({checkName} check).", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(ex));
            return null;
        }
    }

    /// <summary>
    /// 최종 결과(Direct/LinkedToken/None/Unknown 경로)를 로그 한 줄로 남긴다.
    /// </summary>
    private static bool LogResult(bool result, string route, uint type = 1u)
    {
        LogOutput.LogWriteAsync(LogOutput.Event.Information, $"IsAdministratorsMember result={result} route={route}", type);
        return result;
    }

    private static bool IsInAdministratorsRoleDirect()
    {
        using WindowsIdentity identity = WindowsIdentity.GetCurrent();
        return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
    }

    private static bool IsLinkedTokenAdministrator()
    {
        using WindowsIdentity identity = WindowsIdentity.GetCurrent();
        // The buffer length passed is the managed size of TOKEN_LINKED_TOKEN, the struct that
        // receives the linked handle.
        uint length = (uint)Marshal.SizeOf<NativeMethods.TOKEN_LINKED_TOKEN>();
        if (!NativeMethods.GetTokenInformation(
                identity.AccessToken,
                NativeMethods.TokenLinkedToken,
                out NativeMethods.TOKEN_LINKED_TOKEN linkedToken,
                length,
                out _))
        {
            int error = Marshal.GetLastWin32Error();
            // ERROR_NO_SUCH_LOGON_SESSION is treated as having no linked token and answers false;
            // any other error throws, which TryCheck turns into null and the caller into the
            // Unknown route.
            if (error != NativeMethods.ERROR_NO_SUCH_LOGON_SESSION)
            {
                throw new Win32Exception(error, $"GetTokenInformation(TokenLinkedToken) failed unexpectedly. error={error}");
            }

            LogOutput.LogWriteAsync(LogOutput.Event.Information, $"GetTokenInformation(TokenLinkedToken) found no linked token. error={error}");
            return false;
        }

        // A successful call that still yields a zero handle counts as not administrator rather
        // than building an identity from it.
        if (linkedToken.LinkedToken == IntPtr.Zero)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Information, "GetTokenInformation(TokenLinkedToken) returned a NULL handle.", LogOutput.TypeCritical);
            return false;
        }

        try
        {
            using WindowsIdentity linkedIdentity = new WindowsIdentity(linkedToken.LinkedToken);
            WindowsPrincipal linkedPrincipal = new WindowsPrincipal(linkedIdentity);
            return linkedPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        finally
        {
            // The handle returned by GetTokenInformation is closed here even if building the
            // identity or the role check throws.
            NativeMethods.CloseHandle(linkedToken.LinkedToken);
        }
    }
}
