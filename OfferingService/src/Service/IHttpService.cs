/*
 * Contract for an HTTP call that takes a method and URI, plus optional client, key, token and body
 * arguments, and yields an HttpResult<string>.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using OfferingService.Data;

namespace OfferingService.Service
{
    public interface IHttpService
    {
        Task<HttpResult<string>> GetResponseContent(HttpMethod httpMethod, string requestUri, string client = null, string key = null, string accessToken = null, Dictionary<string, string> requestBody = null, List<Dictionary<string, object>> requestBodyList = null);
    }
}
