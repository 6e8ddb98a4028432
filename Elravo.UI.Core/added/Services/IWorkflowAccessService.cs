// Written from its caller (TopViewModel.ImportWorkflowIfNeededAsync): the signed-in account's workflows on the server,
// handed over as workflow files; the front end that signs in to the account implements it.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IWorkflowAccessService
    {
        /// <summary>
        /// Gets the account's workflow files newer than the given version (-1: all of them).
        /// </summary>
        Task<IEnumerable<IFile>> GetWorkflows(int version);
    }
}
