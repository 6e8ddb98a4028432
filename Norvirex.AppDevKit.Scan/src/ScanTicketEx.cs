/*
 * Extends a scan ticket with an optional digital imprinter setting. The nested setting holds a
 * template imprinter parameter, a callback that builds the text, and a first-page-only flag. For
 * each page, callers ask IsTargetPage, then either take a per-page copy of the template with the
 * text placed in unmanaged memory, or take the text as a managed string.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Extended scan ticket
    /// </summary>
    public class ScanTicketEx : ScanTicket
    {
        /// <summary>
        /// Digital imprinter setting
        /// </summary>
        internal ImprinterSetting Imprinter { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ticket">ScanTicket</param>
        /// <param name="imprinterSetting">ImprinterSetting</param>
        public ScanTicketEx(ScanTicket ticket, ImprinterSetting imprinterSetting = null) : base(ticket)
        {
            // After the base copy, this takes the same UserAuthenticationInfo reference as the
            // source ticket.
            this.UserAuthenticationInfo = ticket.UserAuthenticationInfo;
            // Null means the ticket carries no imprinter setting.
            Imprinter = imprinterSetting;
        }

        /// <summary>
        /// Digital printer setting
        /// </summary>
        public class ImprinterSetting
        {
            BsAdditionalImageProcessing.DigitalImprinterParam _param;
            Func<ScannedImage, int, string> _funcCreateText;
            bool _onlyFirstPage;

            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <param name="param"><see cref="BsAdditionalImageProcessing.DigitalImprinterParam"/></param>
            /// <param name="funcCreateText">印字文字列生成処理</param>
            /// <param name="onlyFirstPage">最初のページのみ</param>
            public ImprinterSetting(BsAdditionalImageProcessing.DigitalImprinterParam param
                , Func<ScannedImage, int, string> funcCreateText, bool onlyFirstPage)
            {
                _param = param;
                _funcCreateText = funcCreateText;
                _onlyFirstPage = onlyFirstPage;
            }
            internal bool IsTargetPage(int pageIndex)
            {
                if (!_onlyFirstPage)
                {
                    return true;
                }
                // With the flag set, only page index 0 is printed.
                return (pageIndex == 0);
            }

            internal BsAdditionalImageProcessing.DigitalImprinterParam GetParam(ScannedImage image, int pageIndex)
            {
                // DigitalImprinterParam is a struct, so this copy leaves the stored template's
                // text pointer untouched.
                var param = _param;
                // The string is allocated with AllocHGlobal, so whoever receives the returned
                // parameter owns that memory and must release it with Marshal.FreeHGlobal.
                param.text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(_funcCreateText(image, pageIndex));
                return param;
            }

            internal string GetImprinterText(ScannedImage image, int pageIndex)
            {
                // Calls the callback again, so it is run once for each call to this method or to
                // GetParam.
                return _funcCreateText(image, pageIndex);
            }
        }
    }
}
