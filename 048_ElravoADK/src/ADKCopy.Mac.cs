/*
 * Adapts the Norvirex copy service to Elravo's IADKCopy interface. InitADKCopy resolves a service
 * wrapper through RDI and has it build the service, so it must run before any other member, or the
 * wrapper field is still null. Each other method forwards to that wrapper, converting Elravo
 * parameters into Br types on the way in and Br results and events back into Elravo types on the
 * way out.
 */
using System;
using System.Threading.Tasks;
using Norvirex.DataControl;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc.CopyProvider;
using Elravo.ADK.Connector;

namespace Elravo.ADK
{
    public class ADKCopy : Elravo.Functions.ADK.IADKCopy
    {
        private IADKCopyServiceWrapper copyServiceWrapper;
        
        public void InitADKCopy(string authority, bool trueIfSecure)
        {
            copyServiceWrapper = RDI.Resolve<IADKCopyServiceWrapper>();
            copyServiceWrapper.CreateService(authority, trueIfSecure);
        }

        public void Cancel()
        {
            copyServiceWrapper.Cancel();
        }

        public async Task CancelAsync()
        {
            await copyServiceWrapper.CancelAsync().ConfigureAwait(false);
        }

        public void Continue(ContinueOption continueOption, int operationId)
        {
            // The option is mapped by numeric value, not by name: its int is formatted as a string
            // and parsed back as a BrUserOption.
            copyServiceWrapper.Continue((BrUserOption)System.Enum.Parse(typeof(BrUserOption), ((int)continueOption).ToString()), operationId);
        }

        public async Task Copy(CopyProviderParam param, Action<SerioEvent> statusCallback, Action<SerioEventException> exceptionCallback)
        {
            // Each Br status or exception event is converted to its Elravo form before the
            // caller's callback sees it.
            await copyServiceWrapper.Copy(new CopyProviderParamToBrIoCopy(param).GetBrIoCopy(), e => statusCallback(new ADKSerioEventToElravoSerioEvent(e).GetElravoSerioEvent()), e => exceptionCallback(new ADKSerioEventExceptionToElravoSerioEventException(e).GetElravoSerioEventException())).ConfigureAwait(false);
        }

        public async Task DeleteSession()
        {
            await copyServiceWrapper.DeleteSession().ConfigureAwait(false);
        }

        public async Task<CopyCapability> GetCopyCapability()
        {
            var rst = await copyServiceWrapper.GetCopyCapability();
            return new ADKCopyCapabilityToElravoCopyCapability(rst).GetElravoCopyCapability();
        }
    }
}
