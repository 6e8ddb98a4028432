/*
 * Abstracts fetching a URL's content as a stream together with its HTTP status.
 */
using System.IO;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services {
  public interface IHttpService {
    Task<HttpResult<Stream>> GetStream(string requestUri);
  }
}
