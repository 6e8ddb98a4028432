/*
 * Resolves localized status messages and status types for numeric device status codes by reading
 * resource strings. Keys are built from a device-type prefix plus the code. The requested culture
 * is normalized once in the constructor and then reused for message lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;

namespace Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage
{
    public class LocalStatusMessage : ILocalStatusMessage
    {
        public LocalStatusMessage(DeviceType deviceType, CultureInfo cultureInfo = null)
        {
            this.DeviceType = deviceType;
            this.Culture = ConvertCulture(cultureInfo ?? CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// DeviceType is not set here, so it keeps the enum's default value and the prefix follows
        /// whatever that value maps to in the switch below.
        /// </summary>
        public LocalStatusMessage(CultureInfo cultureInfo = null)
        {
            this.Culture = ConvertCulture(cultureInfo ?? CultureInfo.CurrentCulture);
        }
        public DeviceType DeviceType { get; }
        public CultureInfo Culture { get; }

        /// <summary>
        /// Any device type other than Laser or DeskScan falls back to INK_; for Laser and code 42
        /// the message key is LASER_42 and the status type key is LASER_StatusType_42.
        /// </summary>
        private String StatusMessageIdPrefix
        { get { switch (this.DeviceType) { case DeviceType.Laser: return "LASER_"; case DeviceType.DeskScan: return "DS_"; default: return "INK_"; } } }
        private String StatusTypePrefix { get { return this.StatusMessageIdPrefix + "StatusType_"; } }

        public String GetMessage(Int32 statusCode)
        { return Properties.Resources.ResourceManager.GetString(this.StatusMessageIdPrefix + statusCode.ToString(), this.Culture); }

        public String GetMessageUsingIdPrefix(String idPrefix, Int32 statusCode)
        { return Properties.Resources.ResourceManager.GetString(idPrefix + statusCode.ToString(), this.Culture); }

        /// <summary>
        /// No culture is passed, so the resource manager's current UI culture applies. A missing or
        /// non-numeric value makes Int32.Parse throw, which is caught and returned as UnknownValue,
        /// like any number outside 0 to 3.
        /// </summary>
        public StatusType GetStatusType(Int32 statusCode)
        { try { switch (Int32.Parse(Properties.Resources.ResourceManager.GetString(this.StatusTypePrefix + statusCode.ToString()))) { case 3: return StatusType.Alert; case 2: return StatusType.Warning; case 1: return StatusType.OK; case 0: return StatusType.Ignore; default: return StatusType.UnknownValue; } } catch (Exception) { return StatusType.UnknownValue; } }

        private CultureInfo ConvertCulture(CultureInfo culture)
        {
            if (culture.IsNeutralCulture)
            { return culture; }
            else
            {
                List<String> options = new List<String>();
                options.Add("en-GB");
                options.Add("fr-CA");
                options.Add("pt-BR");
                options.Add("zh-Hant");
                options.Add("ja-JP");
                // The match ignores case, and any unlisted specific culture is replaced by its
                // parent, so fr-FR becomes fr while fr-CA stays.
                if (options.Select(c => c.ToLower()).Contains(culture.Name.ToLower()))
                { return culture; }
                else
                {
                    return culture.Parent;
                }
            }
        }
    }
}
