/*
 * Entry point of a note service, adding notebook listing and a service-wide search to the sign-in
 * and user-info members of IWebService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

namespace WebStorageService
{
    public interface IWebNoteService : IWebService
    {
        Task<Result<List<IWebNotebook>>> GetNotebooks(CancellationToken cancelToken);
        Task<Result<IWebNoteSearchResult>> Search(
            string searchKey, CancellationToken cancellationToken);
    }
}
