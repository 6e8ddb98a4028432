// Query2 (written from its callers): the PJL job that sets a device's clock, sent as it is (no answer is read).
using System;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public class SetDateTimeOptionPJLCommand
    {
        /// <summary>
        /// DATE and TIME set to the local time when the command is made.
        /// </summary>
        public PJLCommandBaseString PjlCommandBaseString { get; }

        public SetDateTimeOptionPJLCommand()
        {
            var now = DateTime.Now;
            PjlCommandBaseString = new PJLCommandBaseString($"@PJL SET DATE=\"{now:yyyy/MM/dd}\"\r\n@PJL SET TIME=\"{now:HH:mm:ss}\"", null);
        }
    }
}
