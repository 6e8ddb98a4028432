/*
 * Contract for a copy job. InitADKCopy takes an authority and a secure flag. Copy runs the job and
 * reports status and exceptions through callbacks, and Continue, Cancel, CancelAsync and
 * DeleteSession act on the job.
 */
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using static Elravo.Functions.BaseFunc.CopyProvider;

namespace Elravo.Functions.ADK
{
    public interface IADKCopy  //USCANWARE-2189
    {
        void InitADKCopy(string authority, bool trueIfSecure);

        Task Copy(CopyProviderParam param, System.Action<SerioEvent> statusCallback, System.Action<SerioEventException> exceptionCallback);

        void Continue(ContinueOption continueOption, int operationId); //USCANWARE-3473

        void Cancel();    //USCANWARE-3473
        Task CancelAsync();    //USCANWARE-3473

        Task DeleteSession();    //USCANWARE-3333

        Task<CopyCapability> GetCopyCapability();

    }
}
