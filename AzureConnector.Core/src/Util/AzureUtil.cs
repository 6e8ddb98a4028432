/*
 * Supplies the chunking used for batched table writes and proxy helpers for the table client:
 * CreateWebProxy decides whether a caller's proxy differs from the default, and ProxySetter
 * applies it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AzureConnector.Core.Util
{
	public static class AzureUtil
	{
		/// <summary>
		/// Lazily yields pieces of chunksize items, so 250 items with size 100 give 100, 100 and
		/// 50; each step re-enumerates the source through Skip.
		/// </summary>
		public static IEnumerable<IEnumerable<T>> Chunk<T>(this IEnumerable<T> input, int chunksize)
		{
			while (input.Any())
			{
				yield return input.Take(chunksize);
				input = input.Skip(chunksize);
			}
		}

		public static IWebProxy CreateWebProxy(IWebProxy proxy)
		{
			var defaultProxy = WebRequest.DefaultWebProxy;
			defaultProxy.Credentials = CredentialCache.DefaultNetworkCredentials;

			// Null means the default proxy already applies, so no handler is installed.
			return proxy.Equals(defaultProxy) ? null : proxy;
		}
	}

	/// <summary>
	/// Makes it possible to pass the proxy through to the default <see cref="HttpClientHandler"/>.
	/// </summary>
	public class ProxySetter : DelegatingHandler
	{
		readonly IWebProxy _proxy;

		public ProxySetter(IWebProxy proxy)
		{
			_proxy = proxy;
		}

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			var handler = (HttpClientHandler)InnerHandler;

			if (_proxy != null && handler.Proxy != _proxy)
			{
				handler.Proxy = _proxy;
			}

			return base.SendAsync(request, cancellationToken);
		}
	}
}
