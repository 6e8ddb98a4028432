using System.IO;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// HTTPリクエスト用サービス
    /// </summary>
    public interface IHttpService
	{
        /// <summary>
        /// ストリームの取得
        /// </summary>
        /// <param name="requestUri">リクエストURI</param>
        Task<HttpResult<Stream>> GetStream(string requestUri);
	}
}
