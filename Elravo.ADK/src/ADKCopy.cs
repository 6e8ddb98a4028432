/*
 * Exposes copy-job operations by forwarding to a copy service wrapper, converting parameters,
 * events, exceptions and capabilities between Elravo and ADK types. InitADKCopy has to be called
 * first, because it resolves the wrapper and creates its service, and every other method uses that
 * wrapper field.
 */
using System;
using System.Threading.Tasks;
using Elravo.ADK.Connector;
using Elravo.ADK.Utility;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using static Elravo.Functions.BaseFunc.CopyProvider;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.ADK
{
    /// <inheritdoc />
    public class ADKCopy : IADKCopy
    {
        // Copy Service ラッパー
        private IADKCopyServiceWrapper copyServiceWrapper;

        /// <inheritdoc />
        public void InitADKCopy(string authority, bool trueIfSecure)
        {
            copyServiceWrapper = RDI.Resolve<IADKCopyServiceWrapper>();
            // The authority is the connection target, and trueIfSecure chooses whether the
            // certificate is checked.
            copyServiceWrapper.CreateService(authority, trueIfSecure);
        }

        /// <inheritdoc />
        public void Cancel()
        {
            copyServiceWrapper.Cancel();
        }

        /// <inheritdoc />
        public async Task CancelAsync()
        {
            await copyServiceWrapper.CancelAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public void Continue(ContinueOption continueOption, int operationId)
        {
            // Maps by numeric value, not by name: a ContinueOption whose value is 2 becomes the
            // BrUserOption with value 2, so the two enums must keep matching numbers.
            copyServiceWrapper.Continue((BrUserOption)Enum.Parse(typeof(BrUserOption), ((int)continueOption).ToString()), operationId);
        }

        /// <inheritdoc />
        public async Task Copy(
            Elravo.Common.Descriptor.BaseFunc.CopyProviderParam param,
            Action<SerioEvent> statusCallback,
            Action<SerioEventException> exceptionCallback)
        {
            var converter = new CopyProviderParamToBrIoCopy(param);
            // Completes when the wrapper's copy task completes; both callbacks may be invoked
            // while it is running.
            await copyServiceWrapper.CopyAsync(
                converter.GetBrIoCopy(),
                e =>
                {
                    // Each kit event is converted before reaching the caller, so callers only see
                    // Elravo event types.
                    var serioEvConverter = new ADKSerioEventToElravoSerioEvent(e);
                    // The caller's status callback only ever receives Elravo events, converted
                    // here one by one.
                    statusCallback(serioEvConverter.GetElravoSerioEvent());
                },
                ex =>
                {
                    var serioExceptionEvent = new ADKSerioEventExceptionToElravoSerioEventException(ex);
                    // ADK exceptions are likewise converted before they reach the caller's
                    // exception callback.
                    exceptionCallback(serioExceptionEvent.GetElravoSerioEventException());
                }).ConfigureAwait(false);
        }


        /// <inheritdoc />
        public async Task DeleteSession()
        {
            await copyServiceWrapper.DeleteSessionAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<CopyCapability> GetCopyCapability()
        {
            // Unlike the other awaits here, this one has no ConfigureAwait(false), so the method
            // resumes on the captured context.
            var adkCap = await copyServiceWrapper.GetCopyCapabilityAsync();
            var converter = new ADKCopyCapabilityToElravoCopyCapability(adkCap);
            // The caller gets the Elravo capability built from the ADK capability, not the ADK
            // object.
            return converter.GetElravoCopyCapability();
        }
    }
}
