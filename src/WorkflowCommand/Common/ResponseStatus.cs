// Written from its callers (006's WorkflowServicePlugin): the status byte of the app's answer to a workflow request, in
// AppControl's CommandStatus ranges (0x00 success, 0x40.. service-dependent results, 0x80.. errors).
namespace WorkflowCommand.Common
{
    public enum ResponseStatus : byte
    {
        Ok = 0x00,
        NotFound = 0x41,
        WorkflowCancel = 0x42,
        UnknownError = 0x80,
        MalformedData = 0x81,
    }
}
