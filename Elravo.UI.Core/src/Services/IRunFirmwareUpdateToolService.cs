/*
 * Contract for a cancellable asynchronous run that reports its outcome as a bool.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IRunFirmwareUpdateToolService
    {
        Task<bool> RunAsync(CancellationToken token);
    }
}
