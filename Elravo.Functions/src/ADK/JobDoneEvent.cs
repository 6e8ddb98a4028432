/*
 * Final job report: it keeps ErrorInfoEvent's code and IsSuccess and adds error text, job name,
 * user id, timestamp and page counts.
 */
namespace Elravo.Functions.ADK
{
    public class JobDoneEvent : ErrorInfoEvent
    {
        public string ErrorDetail { get; set; }
        public string ServerErrorMsg { get; set; }
        public bool ExecutableErr { get; set; }
        public string JobName { get; set; }
        public string UserId { get; set; }
        public string TimeStamp { get; set; }
        public int NumPages { get; set; }
        public int NumColorPages { get; set; }
    }
}
