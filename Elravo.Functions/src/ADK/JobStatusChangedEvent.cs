/*
 * Status-change event. Besides ErrorInfoEvent's code, it carries a raw status number, a reason and
 * its detail, a JobStatus, a Status with a priority and named integer items, and a UserOptionIndex
 * listing SerioUserOption values. SubCommandResultEvent adds nothing to ErrorInfoEvent.
 */
using System.Collections.Generic;

namespace Elravo.Functions.ADK
{
    public class JobStatusChangedEvent : ErrorInfoEvent
    {
        public int StatusNum { get; set; }
        public Status Status  { get; set; }
        public int Reason  { get; set; }
        public JobStatus JobStatus  { get; set; }
        public UserOptionIndex UserOptionIndex  { get; set; }
        public int ReasonDetail { get; set; }
        public string Desctiption { get; set; }
        public int OperationId { get; set; }
    }

    public class SubCommandResultEvent : ErrorInfoEvent
    {
    }

    public class Status
    {
        public string Priority { get; set; }
        public List<StsItem> StsItemList { get; set; }
    }

    public class StsItem
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }

    public class UserOptionIndex
    {
        public List<SerioUserOption> OptionList { get; set; }
    }
}
