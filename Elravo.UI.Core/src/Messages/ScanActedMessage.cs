/*
 * Reports a scan-related event to Messenger subscribers, using the nested EventKind enum to say
 * which event occurred.
 */
using MvvmCross.Plugins.Messenger;

namespace Elravo.UI.Core.Messages
{
    public class ScanActedMessage : MvxMessage
    {
        /// <summary>
        /// These are the only kinds a scan event can take, and the constructor fixes the value.
        /// </summary>
        public enum EventKind
        {
            Saved,
            AddScanned,
            AddScanCompleted,
        }

        public EventKind ScanEvent { get; private set; }

        public ScanActedMessage(object sender, EventKind eventKind)
            : base(sender)
        {
            ScanEvent = eventKind;
        }
    }
}
