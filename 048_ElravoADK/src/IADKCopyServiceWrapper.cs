/*
 * Declares a copy service wrapper contract. It covers an asynchronous copy driven by a BrIoCopy
 * and a Continue call that passes a BrUserOption with an operation id. It also has synchronous and
 * asynchronous cancel, session deletion, a capability lookup and service creation from an
 * authority string.
 */
using BRAppDevKitCopy;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.ErrorException;
using Elravo.Functions.ADK.Copy;
using System;
using System.Threading.Tasks;
using Norvirex.DataControl;
using Elravo.ADK;
using Elravo.ADK.Connector;
using Elravo.ADK.Converter;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKScan = Norvirex.AppDevKit.Scan;
using ElravoCommon = Elravo.Common.ErrorException;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;

namespace Elravo.ADK
{
    public interface IADKCopyServiceWrapper
    {
        /// <summary>
        /// The non-generic Task carries no value; status events and exceptions are handed to the
        /// two callbacks.
        /// </summary>
        Task Copy(BrIoCopy ioCopy, Action<BrSerioEvent> statusCallback, Action< BrSerioEventException> exceptionCallback);
        void Continue(BrUserOption continueOption, int operationId);
        void Cancel();
        Task CancelAsync();
        Task DeleteSession();
        Task<BrCopyCapability> GetCopyCapability();
        void CreateService(string authority, bool trueIfSecure);
    }
}
