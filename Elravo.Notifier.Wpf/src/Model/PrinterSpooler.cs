/*
 * Wraps the spooler's PRINTER_INFO_2 record for one printer and reports whether that printer is
 * paused or set to work offline. If reading the record fails, the record is left at its default
 * value. The bit tests then see zero, and OfflineOrStop reports false.
 */
using System;
using Norvirex.AppDevKit.Query2.ETC.OS.Win;
using Elravo.Common.Log;

namespace Elravo.Notifier.Wpf.Model
{
    internal class PrinterSpooler
    {
        private static uint PRINTER_STATUS_PAUSED = 0x0000_0001;
        private static uint PRINTER_ATTRIBUTE_WORK_OFFLINE = 0x0000_0400;

        internal Win32PrinterInfoGetter.PRINTER_INFO_2 printerInfo { get; private set; }

        internal PrinterSpooler(string printerFriendlyName)
        {
            try
            {
                printerInfo = Win32PrinterInfoGetter.GetPrinterInfo(printerFriendlyName);
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Exception in PrinterSpooler constructor.", ex);
                printerInfo = default;
            }
        }

        internal bool OfflineOrStop
        {
            get
            {
                try
                {
                    // Returns true when either the paused status bit or the work-offline attribute
                    // bit is set. For example, Status 0x1 or Attributes 0x400 each give true,
                    // while both fields at zero give false.
                    return ((printerInfo.Status & PrinterSpooler.PRINTER_STATUS_PAUSED)
                            == PrinterSpooler.PRINTER_STATUS_PAUSED) ||
                           ((printerInfo.Attributes & PrinterSpooler.PRINTER_ATTRIBUTE_WORK_OFFLINE)
                            == PrinterSpooler.PRINTER_ATTRIBUTE_WORK_OFFLINE);
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Exception in PrinterSpooler.OfflineOrStop.", ex);
                    return false;
                }
            }
        }
    }
}
