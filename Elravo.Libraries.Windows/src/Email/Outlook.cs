/*
 * Creates an Outlook mail item through COM interop and either displays it or sends it directly; it
 * also reports whether Outlook appears to be installed. Launch works on a pool thread: it gets an
 * Application from GetApplicationObject, which attaches to a running OUTLOOK process or starts a
 * new instance, then copies recipients, attachments, subject and body from the library's MailItem.
 * The item's COM wrapper is released in every case. IsApplicationInstalled first searches the
 * Office registry versions and otherwise falls back to a ProgID lookup, and every log write is
 * awaited synchronously with Wait.
 */
namespace Elravo.Libraries.Windows.Email;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Email;

/// <summary>
/// Definition of a class that provides API for accessing Outlook.
/// </summary>
public class Outlook : IMailer
{
    /// <summary>
    ///     Get whether the Outlook application is installed for this computer.
    /// </summary>
    public static bool IsApplicationInstalled
    {
        get
        {
            // The Enter entry is written on every call, while the matching Leave entry comes from
            // whichever branch decides the result.
            LogOutput.LogWriteAsync(LogOutput.Event.Enter, "In Outlook.InApplicationInstalled").Wait();

            // 1. Check the registry
            using (var regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Office", false))
            {
                if (regKey != null)
                {
                    // Each subkey under Office is examined in turn, and the first one that has an
                    // Outlook child key ends the search with true.
                    foreach (var versionName in regKey.GetSubKeyNames())
                    {
                        using (var versionRegKey = regKey.OpenSubKey(versionName, false))
                        {
                            if (versionRegKey != null)
                            {
                                using (var outlookRegKey = versionRegKey.OpenSubKey("Outlook", false))
                                {
                                    if (outlookRegKey != null)
                                    {
                                        LogOutput.LogWriteAsync(LogOutput.Event.Leave, "out Outlook.InApplicationInstalled with True by registry [" + outlookRegKey.Name + "]").Wait();
                                        return true;
                                    }
                                }
                            }
                        }

                        // A subkey named Outlook directly under Office stops the scan and hands
                        // the decision to the ProgID check, so later version subkeys are not
                        // examined.
                        if (versionName.Equals("Outlook", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return CheckApplicationInstalledFromProgID;
                        }
                    }
                }
            }

            // This is reached when the Office key is missing or no version subkey has Outlook.
            return CheckApplicationInstalledFromProgID;
        }
    }

    private static bool CheckApplicationInstalledFromProgID
    {
        get
        {
            // 2. Check by Type.GetTypeFromProgID.
            Type appClassType = Type.GetTypeFromProgID("Outlook.Application");
            // A registered Outlook.Application ProgID counts as installed even when the registry
            // scan found nothing.
            if (appClassType != null)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Leave, "out Outlook.InApplicationInstalled with True by GetTypeFromProgID [" + appClassType.FullName + "]").Wait();
                return true;
            }

            LogOutput.LogWriteAsync(LogOutput.Event.Leave, "out Outlook.InApplicationInstalled with false by GetTypeFromProgID").Wait();
            return false;
        }
    }

    /// <summary>
    ///Application name property.
    /// </summary>
    public string ApplicationName
    {
        get { return "Outlook"; }
    }

    /// <summary>
    ///Application path property.
    /// </summary>
    public string ApplicationPath
    {
        // No executable path is exposed; the application is reached through COM instead.
        get { return null; }
    }

    /// <summary>
    ///Method that launches the mailer application.
    /// </summary>
    /// <param name="mail">Mail information.</param>
    /// <param name="directlySendWithoutUI">Whether sending the mail directly without showing mail window. True: Send without showing it.false: Send by Opening mail window.</param>
    /// <returns>True: The processing to start Outlook finish normaly. False: Fail to start it.</returns>
    public async Task<bool> Launch(MailItem mail, bool directlySendWithoutUI = false)
    {
        // Only direct sending requires a MailItem. With mail null and the flag false, an empty
        // plain-text item is shown in a window, because every later access uses null-conditional
        // checks.
        if (directlySendWithoutUI && mail == null)
        {
            throw new InvalidOperationException("MailItem cannot be null when directSendWithoutUI is set to true.");
        }

        return await Task.Run(() =>
        {
            Microsoft.Office.Interop.Outlook.MailItem mailItem = null;
            try
            {
                // A failure to get Outlook or create the item, like any other exception here, is
                // logged and results in false rather than an exception.
                mailItem = GetApplicationObject().CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem) as Microsoft.Office.Interop.Outlook.MailItem;
                // When directlySendWithoutUI is true the item is filled and sent without being
                // shown.
                {
                    mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain;
                    if (mail?.To?.Count > 0)
                    {
                        // Each recipient list is converted to a single string by
                        // MailItem.GetAddressesString and set only when it has entries.
                        mailItem.To = MailItem.GetAddressesString(mail.To);
                    }

                    if (mail?.CC?.Count > 0)
                    {
                        mailItem.CC = MailItem.GetAddressesString(mail.CC);
                    }

                    if (mail?.BCC?.Count > 0)
                    {
                        mailItem.BCC = MailItem.GetAddressesString(mail.BCC);
                    }

                    if (mail?.AttachFiles?.Count > 0)
                    {
                        foreach (var file in mail.AttachFiles)
                        {
                            // Each file is attached by value at position 1.
                            mailItem.Attachments.Add(
                                file,
                                Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue,
                                1,
                                Type.Missing);
                        }
                    }

                    if (!string.IsNullOrEmpty(mail?.Subject))
                    {
                        mailItem.Subject = mail.Subject;
                    }

                    if (!directlySendWithoutUI)
                    {
                        // Display runs before the body is set, so the window is already open when
                        // the text is inserted.
                        mailItem.Display(mailItem);
                    }

                    var body = mail?.MessageBody ?? string.Empty;
                    // The message body is placed in front of whatever HTMLBody the item already
                    // holds, so existing content is kept after it.
                    mailItem.HTMLBody = body + mailItem.HTMLBody;
                    if (directlySendWithoutUI)
                    {
                        ((Microsoft.Office.Interop.Outlook._MailItem)mailItem).Send();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, string.Empty, LogTypeGroup.Send, null, LogOutput.ObjectContainer(ex)).Wait();
                return false;
            }
            finally
            {
                // This releases only the mail item's wrapper; the Application object from
                // GetApplicationObject is not released here.
                if (mailItem != null)
                {
                    Marshal.ReleaseComObject(mailItem);
                }
            }
        }).ConfigureAwait(false);
    }

    private static Microsoft.Office.Interop.Outlook.Application GetApplicationObject()
    {
        // get whether the Outlook application is running.
        Microsoft.Office.Interop.Outlook.Application application = null;

        LogOutput.LogWriteAsync(LogOutput.Event.Enter, "In Outlook.GetApplicationObject").Wait();

        // Any process named OUTLOOK leads to attaching to the running object instead of creating a
        // new one.
        var outlookProcesses = System.Diagnostics.Process.GetProcessesByName("OUTLOOK");
        if (outlookProcesses.Count() > 0)
        {
            // Microsoft Outlook is already running
            application = NativeMethods.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
            LogOutput.LogWriteAsync(LogOutput.Event.Leave, "out Outlook.GetApplicationObject by an Outlook process running").Wait();
        }
        else
        {
            // launch Microsoft Outlook.
            const string OutlookClassKey = "0006F03A-0000-0000-C000-000000000046";
            // The CLSID constant is resolved to a COM type, and Activator creates a new
            // Application from it.
            Type t = Marshal.GetTypeFromCLSID(new Guid(OutlookClassKey));
            application = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(t);
            LogOutput.LogWriteAsync(LogOutput.Event.Leave, "out Outlook.GetApplicationObject by a new instance of Outlook").Wait();
        }

        return application;
    }
}
