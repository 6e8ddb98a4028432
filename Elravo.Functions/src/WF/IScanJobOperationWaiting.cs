/*
 * Adds Wait, which takes a page number and returns a bool, to the inherited ShowError.
 */
namespace Elravo.Functions.WF
{
    public interface IScanJobOperationWaiting : IJobOperationWaitingBase
    {
        bool Wait(int page);
    }
}
