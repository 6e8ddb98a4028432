/*
 * Holds a single Norvirex CopyService and passes every call straight through to it. CreateService
 * must be called first, because the other members use the field it sets. Calling CreateService
 * again replaces the held service, and later calls then go to the new one.
 */
using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Copy;
using Norvirex.DataControl;

namespace Elravo.ADK
{
    public class ADKCopyServiceWrapper : IADKCopyServiceWrapper
    {
        private CopyService copyService;

        public void Cancel()
        {
            copyService.Cancel();
        }

        public async Task CancelAsync()
        {
            await copyService.CancelAsync().ConfigureAwait(false);
        }

        public void Continue(BrUserOption continueOption, int operationId)
        {
            copyService.Continue(continueOption, operationId);
        }

        public async Task Copy(BrIoCopy ioCopy, Action<BrSerioEvent> statusCallback, Action<BrSerioEventException> exceptionCallback)
        {
            // The Br callbacks are handed to the service unchanged, so any conversion is left to
            // the caller.
            await copyService.Copy(ioCopy, statusCallback, exceptionCallback).ConfigureAwait(false);
        }

        public async Task DeleteSession()
        {
            await copyService.DeleteSession().ConfigureAwait(false);
        }

        public async Task<BrCopyCapability> GetCopyCapability()
        {
            var result = await copyService.GetCopyCapability().ConfigureAwait(false);
            return result;
        }

        public void CreateService(string authority, bool trueIfSecure)
        {
            // The authority and security flag are fixed when the service is built, so changing
            // either means calling this method again.
            copyService = new CopyService(authority, trueIfSecure);
        }
    }
}
