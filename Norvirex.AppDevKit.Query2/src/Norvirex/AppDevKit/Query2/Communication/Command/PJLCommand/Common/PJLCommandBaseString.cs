// Query2 (written from its callers): one PJL request and the line its answer starts with.
namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
    public class PJLCommandBaseString
    {
        /// <summary>
        /// Universal Exit Language: opens and closes every PJL job.
        /// </summary>
        public const string UEL = "\u001B%-12345X";

        public PJLCommandBaseString(string command, string receiveID)
        {
            Command = command;
            ReceiveID = receiveID;
        }

        /// <summary>
        /// The PJL lines, e.g. "@PJL INFO STATUS".
        /// </summary>
        public string Command { get; }

        /// <summary>
        /// The first line of the device's answer; null when no answer is read.
        /// </summary>
        public string ReceiveID { get; }

        /// <summary>
        /// The whole job as sent to the device.
        /// </summary>
        public override string ToString() => UEL + "@PJL\r\n" + Command + "\r\n" + UEL;

        /// <summary>
        /// The whole job as sent to the device (the Mac front end sends it through the print port).
        /// </summary>
        public string SendPJLCommanString => ToString();
    }
}
