/*
 * Wraps the Evernote EDAM Thrift API so it can be used through the program's web-note interfaces.
 * EvernoteService holds the shared state: the token, the note store URL and the current user.
 * InitializeAsync must succeed before the note-store calls will work, because it fills in the note
 * store URL and the user, either from a stored access token or through an OAuth1 browser flow.
 * EvernoteNotebook, EvernoteNote and EvernoteResource wrap the raw Thrift objects and call back
 * into the service's internal methods. Each public call runs the blocking Thrift work on the
 * thread pool and turns exceptions into failed Result values through HandleEDAMExecption.
 */
using Evernote.EDAM.Error;
using Evernote.EDAM.Type;
using Evernote.EDAM.UserStore;
using Evernote.EDAM.NoteStore;

using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using Xamarin.Auth;

namespace WebStorageService
{
	public partial class EvernoteService : IWebNoteService
	{
		static private readonly string _developerTokenForTest = "YOUR_EVERNOTE_DEVELOPER_TOKEN";

		/// <summary>
		/// Each endpoint is built from ServerAddress each time it is read, so none of these values
		/// is cached.
		/// </summary>
		static private string EVERNOTE_USER_HOST_URL => ServerAddress + "/edam/user";
        static string REQUEST_TOKEN_URL => ServerAddress + "/oauth";
		static string ACCESS_TOKEN_URL => ServerAddress + "/oauth";
		static string AUTHORIZE_URL => ServerAddress + "/OAuth.action";
		/// <summary>
		/// In these templates {0} is the user's shard id and {1} is a note or resource GUID. For
		/// example, shard "s1" and GUID "abc" give ServerAddress + "/shard/s1/thm/note/abc".
		/// </summary>
		static string EVERNOTE_THUMBNAIL_NOTE_URL => ServerAddress + "/shard/{0}/thm/note/{1}";
		static string EVERNOTE_THUMBNAIL_RESOURCE_URL => ServerAddress + "/shard/{0}/thm/res/{1}";

		static private readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// This is the number of seconds from the epoch to DateTime.MaxValue, about 253402300800.
		/// </summary>
		static private readonly double MaxUnixSeconds = (DateTime.MaxValue - UnixEpoch).TotalSeconds;

		public event EventHandler<AccessTokenRenewedEventArgs> AccessTokenRenewed;

		/// <summary>
		/// This starts as the token pair from the service info, and a successful OAuth callback in
		/// InitializeAsync replaces it.
		/// </summary>
		private TokenInfo _tokenInfo;
		/// <summary>
		/// This stays null until InitializeAsync gets the note store URL. Every note-store method
		/// checks it first and throws Error_ServiceNotInitialized while it is empty.
		/// </summary>
		private string _noteStoreUrl;
		private WebNoteServiceInfo _serviceInfo;
		private ProxySettings _proxy;
		/// <summary>
		/// InitializeAsync sets this, and GetUserInfo fills it lazily. The thumbnail methods need
		/// it for the shard id.
		/// </summary>
		private User _user;
        /// <summary>
        /// This is always true and is handed to the OAuth1 authorization info in InitializeAsync.
        /// </summary>
        private bool DontUseWebView { get; }= true;

        /// <summary>
        /// Only copies the stored tokens and settings; nothing contacts the server until
        /// InitializeAsync runs.
        /// </summary>
        public EvernoteService(WebNoteServiceInfo serviceInfo, ProxySettings proxy)
		{
			if (serviceInfo == null)
			{
				throw new ArgumentNullException("serviceInfo must be specified.");
			}
			_serviceInfo = serviceInfo;
			_proxy = proxy;

			_tokenInfo = new TokenInfo()
			{
				AccessToken = _serviceInfo.AccessToken,
				RefreshToken = _serviceInfo.RefreshToken
			};
			AccessTokenRenewed = null;
			_noteStoreUrl = null;
		}

        public void CancelInitializeAsync()
		{
			new NotImplementedException();
		}

		public void SetCustomRedirectHtml(string html)
		{
			new NotImplementedException();
		}

		public void SetCustomNGRedirectHtml(string html)
		{
			new NotImplementedException();
		}

		public void SetCustomCancelRedirectHtml(string html)
		{
			new NotImplementedException();
		}

		/// <summary>
		/// Null arguments throw at once. Everything else runs on the thread pool, and the outcome
		/// comes back only through initializeCallback, on a background thread or from the
		/// authorization completion handler. Any exception becomes a failed Result instead of being
		/// thrown.
		/// </summary>
		public void InitializeAsync(Object ui, Action<Result<TokenInfo>> initializeCallback)
		{
			if (ui == null || initializeCallback == null)
			{
				throw new ArgumentNullException();
			}
			Task.Run(() =>
			{
				try
				{
					//try to initialize client
					UserStore.Client client = CreateUserStoreClient(_proxy);

					//check the API version
					bool versionOk = client.checkVersion(
						"Evernote EDAM API (C#)",
						Evernote.EDAM.UserStore.Constants.EDAM_VERSION_MAJOR,
						Evernote.EDAM.UserStore.Constants.EDAM_VERSION_MINOR
						);
					// An API version mismatch ends initialization here, and the outer catch
					// reports it through the callback.
					if (!versionOk)
					{
						throw new ServiceException(ResultCode.Error_InvalidAPIVersionDetected);
					}

					//check intialized
					if (_tokenInfo?.AccessToken != null)
					{
						//We have an AccessToken. Now try to get user info.
						try
						{
							// This tries the stored access token first. If getUser or
							// getNoteStoreUrl throws, the catch swallows it and control falls
							// through to the OAuth flow.
							_user = client.getUser(_tokenInfo.AccessToken);
							_noteStoreUrl = client.getNoteStoreUrl(_tokenInfo.AccessToken);
							// The return skips the browser authorization when the existing token
							// still works.
							initializeCallback?.Invoke(
								new Result<TokenInfo>(ResultCode.Success, _tokenInfo));
							return;
						}
						catch (Exception)
						{
							//AccessToken might have expired.
							//Fall back to authorization.
						}
					}

					//Authorize with web based using system web browser
					AuthController.OAuth1AuthorizationInfo auth = new AuthController.OAuth1AuthorizationInfo();
					// For OAuth1 the request token and access token endpoints share the same
					// "/oauth" URL.
					auth.ConsumerKey = _serviceInfo.ClientId;
					auth.ConsumerSecret = _serviceInfo.ClientSecret;
					auth.AccessTokenUrl = new Uri(ACCESS_TOKEN_URL);
					auth.AuthorizeUrl = new Uri(AUTHORIZE_URL);
					auth.RequestTokenUrl = new Uri(REQUEST_TOKEN_URL);
					// RedirectURL must be an absolute URI. Otherwise the Uri constructor throws,
					// and the outer catch reports the failure through the callback.
					auth.CallbackUrl = new Uri(_serviceInfo.RedirectURL);
					auth.DontUseWebView = DontUseWebView;

					AuthController.AuthStateController controller = new AuthController.AuthStateController();
					// The handler is attached before StartAuthorize so the completion is not
					// missed. It reuses the UserStore client created above.
					controller.AuthorizeCompleted += (object s, AuthController.AuthorizeCompletedEventArgs e) =>
					{
						try
						{
							// Success needs both a Success state and an "oauth_token" entry.
							// Anything else, including cancellation, reports
							// Error_ServiceNotInitialized.
							if (e.State == AuthController.OAuthState.Success
								&& e.TokenInfo.ContainsKey("oauth_token"))
							{
								// The new token replaces _tokenInfo before the user and note store
								// URL are fetched with it.
								_tokenInfo = TokenInfo.CreateTokenInfo(AuthController.OAuthVersion.OAuth1, e.TokenInfo);
								_user = client.getUser(_tokenInfo.AccessToken);
								_noteStoreUrl = client.getNoteStoreUrl(_tokenInfo.AccessToken);
								initializeCallback?.Invoke(
									new Result<TokenInfo>(ResultCode.Success, _tokenInfo));
							}
							else
							{
								initializeCallback?.Invoke(new Result<TokenInfo>
									(ResultCode.Error_ServiceNotInitialized));
							}
						}
						catch (Exception ex)
						{
							// Failures from getUser or getNoteStoreUrl after authorization are
							// mapped and reported instead of escaping the event handler.
							initializeCallback?.Invoke(new Result<TokenInfo>(HandleEDAMExecption(ex)));
						}
					};

					//start authorize
					controller.StartAuthorize(
						ui,
						auth,
						"");
				}
				catch (Exception ex)
				{
					initializeCallback?.Invoke(new Result<TokenInfo>(HandleEDAMExecption(ex)));
				}
			});

		}

		/// <summary>
		/// Each call creates a fresh NoteStore client, lists every notebook and wraps each one in
		/// an EvernoteNotebook tied back to this service.
		/// </summary>
		public async Task<Result<List<IWebNotebook>>> GetNotebooks(CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					//check initialized
					if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
					{
						throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
					}

					NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancelToken);
					List<Notebook> notebooks = client.listNotebooks(_tokenInfo.AccessToken);
					List<IWebNotebook> results =
						(new List<IWebNotebook>(
							notebooks.Select<Notebook, EvernoteNotebook>((e) => new EvernoteNotebook(e, this))));
					return new Result<List<IWebNotebook>>(ResultCode.Success, results);
				}
				catch (Exception ex)
				{
					return new Result<List<IWebNotebook>>(HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		/// <summary>
		/// Uses the cached user when there is one. Otherwise it asks the UserStore with the current
		/// access token, which can happen even if InitializeAsync never ran.
		/// </summary>
		public async Task<Result<ServiceUserInfo>> GetUserInfo(CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					if (_user == null)
					{
						UserStore.Client client = CreateUserStoreClient(_proxy);
						_user = client.getUser(_tokenInfo.AccessToken);
					}
					// This second check covers a getUser call that returned null.
					if (_user == null)
					{
						throw new IOException("Service has not been connected.");
					}
					ServiceUserInfo userInfo = new ServiceUserInfo();
					userInfo.Email = _user.Email;
					userInfo.DisplayName = _user.Username;
					// The numeric user id is exposed as its string form.
					userInfo.ID = _user.Id.ToString();
					return new Result<ServiceUserInfo>(ResultCode.Success, userInfo);
				}
				catch (Exception ex)
				{
					return new Result<ServiceUserInfo>(HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		/// <summary>
		/// Builds a search result whose Count adds notebooks whose names match to notes whose text
		/// matches, counted across notebooks.
		/// </summary>
		public async Task<Result<IWebNoteSearchResult>> Search(string searchKey, CancellationToken cancellationToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					//check initialized
					if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
					{
						throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
					}

					// An empty or null key gives a successful result with Count 0 and no notebook
					// list, without contacting the server.
					if (string.IsNullOrEmpty(searchKey))
					{
						return new Result<IWebNoteSearchResult>(
							ResultCode.Success,
							new EvernoteServiceSearchResult(0, searchKey, null, this));
					}

					NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancellationToken);
					List<Notebook> matchedNotebooks = new List<Notebook>();
					// Name matching is a case-insensitive substring test. For example, key "Work"
					// matches a notebook named "Homework".
					string lowerKey = searchKey.ToLowerInvariant();
					foreach (Notebook notebook in client.listNotebooks(_tokenInfo.AccessToken))
					{
						if (notebook.Name.ToLowerInvariant().Contains(lowerKey))
						{
							matchedNotebooks.Add(notebook);
						}
					}

					NoteFilter filter = new NoteFilter();
					filter.Words = searchKey;
					// The filter has no notebook GUID, so counts come back per notebook for the
					// whole account, and false leaves out trashed notes.
					NoteCollectionCounts counts = client.findNoteCounts(_tokenInfo.AccessToken, filter, false);
					// For example, 2 matching notebook names and NotebookCounts {A: 3, B: 4} give
					// a total of 9.
					int total = matchedNotebooks.Count;
					if (counts.NotebookCounts != null)
					{
						foreach (KeyValuePair<string, int> pair in counts.NotebookCounts)
						{
							total += pair.Value;
						}
					}
					return new Result<IWebNoteSearchResult>(
						ResultCode.Success,
						new EvernoteServiceSearchResult(total, searchKey, matchedNotebooks, this));
				}
				catch (Exception ex)
				{
					return new Result<IWebNoteSearchResult>(HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		/// <summary>
		/// Counts notes in one notebook, optionally narrowed by search words. Errors throw to the
		/// caller, which converts them into a Result.
		/// </summary>
		internal int GetNoteCount(Notebook notebook, CancellationToken cancelToken, string withSearchKey = null)
		{
			//check initialized
			if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}

			//Ref: https://dev.evernote.com/doc/reference/NoteStore.html#Fn_NoteStore_findNoteCounts.
			NoteFilter filter = new NoteFilter();
			filter.NotebookGuid = notebook.Guid;
			if (!string.IsNullOrEmpty(withSearchKey))
			{
				filter.Words = withSearchKey;
			}
			NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancelToken);
			NoteCollectionCounts counts = client.findNoteCounts(_tokenInfo.AccessToken, filter, false);
			// A notebook with no matching notes is missing from the map, so it counts as 0 instead
			// of throwing on the lookup.
			if (counts == null || counts.NotebookCounts == null || !counts.NotebookCounts.ContainsKey(notebook.Guid))
			{
				return 0;
			}
			return counts.NotebookCounts[filter.NotebookGuid];
		}

		/// <summary>
		/// Collects up to count notes starting at offset. It keeps calling findNotes until enough
		/// notes arrive, because one page can return fewer than were asked for.
		/// </summary>
		internal List<IWebNote> GetNotes(Notebook notebook, int offset, int count, CancellationToken cancelToken,
			string withSearchKey = null)
		{
			//check initialized
			if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}

			//Ref: https://dev.evernote.com/doc/reference/NoteStore.html#Fn_NoteStore_findNotes.
			NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancelToken);
			NoteFilter filter = new NoteFilter();
			filter.NotebookGuid = notebook.Guid;
			if (!string.IsNullOrEmpty(withSearchKey))
			{
				filter.Words = withSearchKey;
			}
			int fetchSize = count;
			List<Note> notes = new List<Note>();
			while (fetchSize > 0)
			{
				// The start index is offset plus the notes already fetched. For example, with
				// offset 10 and count 50, the first call asks for 50 from index 10. If 30 come
				// back, the next call asks for 20 from index 40.
				NoteList noteList = client.findNotes(_tokenInfo.AccessToken, filter, offset + count - fetchSize, fetchSize);
				// An empty page ends the loop. Without this, a notebook with fewer notes than
				// requested would loop forever.
				if (noteList == null || noteList.Notes == null || noteList.Notes.Count <= 0)
				{
					break;
				}
				notes.AddRange(noteList.Notes);
				fetchSize -= noteList.Notes.Count;
			}
			if (notes == null || notes.Count < 1)
			{
				return new List<IWebNote>();
			}
			return (new List<IWebNote>(notes.Select<Note, EvernoteNote>((e) => new EvernoteNote(e, this))));
		}

		/// <summary>
		/// Unlike GetNotes, this makes one findNotes call across all notebooks, so it may return
		/// fewer than count notes.
		/// </summary>
		internal List<IWebNote> SearchAllNotes(string searchKey, int offset, int count, CancellationToken cancelToken)
		{
			//check initialized
			if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}

			//Ref: https://dev.evernote.com/doc/reference/NoteStore.html#Fn_NoteStore_findNotes.
			NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancelToken);
			NoteFilter filter = new NoteFilter();
			filter.Words = searchKey;
			NoteList noteList = client.findNotes(_tokenInfo.AccessToken, filter, offset, count);
			// TotalNotes counts every match, so a value below 1 means no match at all, whatever
			// the requested window.
			if (noteList == null || noteList.TotalNotes < 1)
			{
				return new List<IWebNote>();
			}
			return (new List<IWebNote>(noteList.Notes.Select<Note, EvernoteNote>((e) => new EvernoteNote(e, this))));
		}

		internal string GetContent(Note note, CancellationToken cancelToken)
		{
			//check initialized
			if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}

			//Ref: https://dev.evernote.com/doc/reference/NoteStore.html#Fn_NoteStore_getNote.
			NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancelToken);
			// Only the content flag is true; resource data, recognition and alternate data are not
			// downloaded.
			Note contentNote = client.getNote(_tokenInfo.AccessToken, note.Guid,
				true, false, false, false);
			if (contentNote == null)
			{
				throw new ServiceException(ResultCode.Error_InvalidParameterRequested);
			}
			return contentNote.Content;
		}

		internal EvernoteResource GetEvernoteResource(Resource resource, CancellationToken cancelToken)
		{
			//check initialized
			if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}

			//Ref :https://dev.evernote.com/doc/reference/NoteStore.html#Fn_NoteStore_getResource
			NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancelToken);
			// Only the attributes flag is true, so the resource gets its file name and timestamp
			// but no body. GetResourceBody fetches the body separately.
			Resource contentResource = client.getResource(_tokenInfo.AccessToken, resource.Guid,
				false, false, true, false);
			if (contentResource == null)
			{
				throw new ServiceException(ResultCode.Error_InvalidParameterRequested);
			}
			return (new EvernoteResource(contentResource, this));
		}

		internal byte[] GetResourceBody(Resource resource, CancellationToken cancelToken)
		{
			//check initialized
			if (_tokenInfo == null || string.IsNullOrEmpty(_noteStoreUrl))
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}

			//Ref: https://dev.evernote.com/doc/reference/NoteStore.html#Fn_NoteStore_getResource.
			NoteStore.Client client = CreateNoteStoreClient(_noteStoreUrl, _proxy, cancelToken);
			// Here only the data flag is true, so the full binary body is downloaded in this one
			// call.
			Resource resourceWithBody = client.getResource(
				_tokenInfo.AccessToken, resource.Guid,
				true, false, false, false);
			// A missing or zero-length body is reported as Error_ItemNotFound.
			if (resourceWithBody == null || resourceWithBody.Data.Body == null || resourceWithBody.Data.Body.Length == 0)
			{
				throw new ServiceException(ResultCode.Error_ItemNotFound);
			}
			return resourceWithBody.Data.Body;
		}

		/// <summary>
		/// The thumbnail URL needs the user's shard id, so this fails until a user has been loaded.
		/// </summary>
		internal async Task<Stream> GetNoteThumbnail(Note note, CancellationToken cancelToken)
		{
			if (_user == null)
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}
			return await GetThumbnail(
				string.Format(EVERNOTE_THUMBNAIL_NOTE_URL, _user.ShardId, note.Guid),
				_tokenInfo.AccessToken, _proxy, cancelToken).ConfigureAwait(false);
		}

		internal async Task<Stream> GetResourceThumbnail(Resource resource, CancellationToken cancelToken)
		{
			if (_user == null)
			{
				throw new ServiceException(ResultCode.Error_ServiceNotInitialized);
			}
			return await GetThumbnail(
				string.Format(EVERNOTE_THUMBNAIL_RESOURCE_URL, _user.ShardId, resource.Guid),
				_tokenInfo.AccessToken, _proxy, cancelToken).ConfigureAwait(false);
		}

		/// <summary>
		/// Sends the token as a form-encoded POST body to the thumbnail endpoint, not through
		/// Thrift.
		/// </summary>
		static private async Task<Stream> GetThumbnail(string thumbUrl, string accessToken, ProxySettings proxySetting, CancellationToken cancelToken)
		{
			//Reference: http://dev.evernote.com/doc/articles/thumbnails.php
			// NOTE: For thumbnails, we talk to a separate host rather than the UserStore and NoteStore endpoints,
			// so we make a separate API call here rather than going through the Thrift client.
			// Also note that this is a POST rather than a GET.
			String postBody = "auth=" + accessToken;
			// The content, client and response are all disposed when this method returns, so the
			// body is copied out first.
			using (StringContent sc = new StringContent(postBody,
				System.Text.Encoding.UTF8, "application/x-www-form-urlencoded"))
			{
				using (HttpClient client = ProxyClient(proxySetting))
				{
					using (HttpResponseMessage response = await client.PostAsync(thumbUrl, sc, cancelToken).ConfigureAwait(false))
					{
						response.EnsureSuccessStatusCode();
						using (Stream str = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
						{
							// The MemoryStream is the only object that outlives this method, and
							// the caller owns it.
							MemoryStream ms = new MemoryStream();
							await str.CopyToAsync(ms).ConfigureAwait(false);
							// The position is rewound so readers start at the first byte instead
							// of at the end of the copy.
							ms.Seek(0, SeekOrigin.Begin);
							return ms;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a new HttpClient on each call, and the caller disposes it. A non-null proxy
		/// setting forces UseProxy.
		/// </summary>
		static private HttpClient ProxyClient(ProxySettings proxySettings)
		{
			return (proxySettings == null)
				? new HttpClient()
				: new HttpClient(new HttpClientHandler()
				{
					Proxy = ProxySettings.CreateWebProxy(proxySettings),
					UseProxy = true
				});
		}

		//Ref: http://dev.evernote.com/doc/articles/authentication.php#userstore
		static private UserStore.Client CreateUserStoreClient(ProxySettings proxy)
		{
			// Opens a binary-protocol Thrift client over HTTP to the fixed "/edam/user" endpoint.
			// It cannot be cancelled.
			return new UserStore.Client(
				new TBinaryProtocol(
					new THttpClient(
						new Uri(EVERNOTE_USER_HOST_URL), ProxySettings.CreateWebProxy(proxy))));
		}


		//Ref: http://dev.evernote.com/doc/articles/authentication.php#notestore
		static private NoteStore.Client CreateNoteStoreClient(string storeUrl, ProxySettings proxy, CancellationToken cancelToken)
		{
			// The note store URL comes from getNoteStoreUrl. The cancellation token goes to the
			// HTTP transport, so a cancel aborts the Thrift call in progress.
			return new NoteStore.Client(
				new TBinaryProtocol(
					new THttpClient(
						new Uri(storeUrl), ProxySettings.CreateWebProxy(proxy), cancelToken)));
		}

		/// <summary>
		/// Only EDAMSystemException is translated; all other exceptions are returned unchanged. For
		/// example, a RateLimitDuration of 300 adds "(Duration Time : 300 s)" to the message.
		/// </summary>
		static internal Exception HandleEDAMExecption(Exception ex)
		{
			if (ex is EDAMSystemException)
			{
				EDAMSystemException sysEx = (EDAMSystemException)ex;
				if (sysEx.ErrorCode == EDAMErrorCode.RATE_LIMIT_REACHED)
				{
					return new ServiceException(ResultCode.Error_RateLimitReached, sysEx.Message
						+ string.Format("(Duration Time : {0} s)", sysEx.RateLimitDuration));
				}
				else
				{
					return new ServiceException(ResultCode.Error_ServiceSystemError, sysEx.Message);
				}
			}
			return ex;
		}
	}

	/// <summary>
	/// Read-only view of one Thrift notebook. Data calls go through the owning service, which
	/// supplies the token and note store URL.
	/// </summary>
	public class EvernoteNotebook : IWebNotebook
	{
		private EvernoteService _service;
		private Notebook _notebook;

		public string ID => _notebook.Guid;

		public string Name => _notebook.Name;

		/// <summary>
		/// Uses the notebook's ServiceUpdated value, not a local modification time.
		/// </summary>
		public DateTime TimeStamp => EvernoteService.UnixTimeStampToDateTime(_notebook.ServiceUpdated);

		public async Task<Result<List<IWebNote>>> GetNotes(int offset, int count, CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					List<IWebNote> notes = _service.GetNotes(_notebook, offset, count, cancelToken);
					return new Result<List<IWebNote>>(ResultCode.Success, notes);
				}
				catch (Exception ex)
				{
					// This failure Result is also given ResultCode.Error explicitly, while the
					// sibling methods pass only the mapped exception.
					return new Result<List<IWebNote>>(ResultCode.Error, EvernoteService.HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		public async Task<Result<int>> GetNoteCount(CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					int count = _service.GetNoteCount(_notebook, cancelToken);
					return new Result<int>(ResultCode.Success, count);
				}
				catch (Exception ex)
				{
					return new Result<int>(EvernoteService.HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		/// <summary>
		/// Builds a result scoped to this notebook, with Count being the number of notes matching
		/// the key inside it.
		/// </summary>
		public async Task<Result<IWebNoteSearchResult>> Search(string searchKey, CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					if (string.IsNullOrEmpty(searchKey))
					{
						return new Result<IWebNoteSearchResult>(
							ResultCode.Success,
							new EvernoteNotebookSearchResult(0, searchKey, _notebook, _service));
					}

					int count = _service.GetNoteCount(_notebook, cancelToken, searchKey);
					return new Result<IWebNoteSearchResult>(
						ResultCode.Success,
						new EvernoteNotebookSearchResult(count, searchKey, _notebook, _service));
				}
				catch (Exception ex)
				{
					return new Result<IWebNoteSearchResult>(EvernoteService.HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		/// <summary>
		/// The constructor is internal, so instances come only from EvernoteService, and both
		/// arguments must be present.
		/// </summary>
		internal EvernoteNotebook(Notebook notebook, EvernoteService service)
		{
			if (notebook == null || service == null)
			{
				throw new ArgumentNullException();
			}
			_service = service;
			_notebook = notebook;
		}
	}

	/// <summary>
	/// Wraps a Note as returned by findNotes. Content and resource details are fetched on demand
	/// through the service.
	/// </summary>
	public class EvernoteNote : IWebNote
	{
		private EvernoteService _service;
		private Note _note;

		public string ID => _note.Guid;

		public string Name => _note.Title;

		public DateTime TimeStamp => EvernoteService.UnixTimeStampToDateTime(_note.Updated);

		public async Task<Result<string>> GetContent(CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					string content = _service.GetContent(_note, cancelToken);
					return new Result<string>(ResultCode.Success, content);
				}
				catch (Exception ex)
				{
					return new Result<string>(EvernoteService.HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		/// <summary>
		/// Pages over the Resources list already held on this Note, making one getResource call per
		/// entry. For example, with 5 resources, offset 3 and count 10, only indices 3 and 4 are
		/// fetched.
		/// </summary>
		public async Task<Result<List<IWebNoteResource>>> GetResources(int offset, int count, CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					List<IWebNoteResource> resources = new List<IWebNoteResource>();
					for (int i = offset; i < _note.Resources.Count && i < offset + count; ++i)
					{
						IWebNoteResource resource = _service.GetEvernoteResource(_note.Resources[i], cancelToken);
						resources.Add(resource);
					}
					return new Result<List<IWebNoteResource>>(ResultCode.Success, resources);
				}
				catch (Exception ex)
				{
					return new Result<List<IWebNoteResource>>(EvernoteService.HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		public async Task<Result<int>> GetResourceCount(CancellationToken cancelToken)
		{
			// Counts locally without a network call; a null resource list gives 0.
			return await Task.FromResult(new Result<int>(ResultCode.Success, _note?.Resources?.Count ?? 0));
		}

		/// <summary>
		/// No Task.Run here, because the thumbnail download is already asynchronous.
		/// </summary>
		public async Task<Result<Stream>> GetThumbnail(CancellationToken cancelToken)
		{
			try
			{
				Stream imageStream = await _service.GetNoteThumbnail(_note, cancelToken).ConfigureAwait(false);
				return new Result<Stream>(ResultCode.Success, imageStream);
			}
			catch (Exception ex)
			{
				return new Result<Stream>(EvernoteService.HandleEDAMExecption(ex));
			}
		}

		internal EvernoteNote(Note note, EvernoteService service)
		{
			if (service == null || note == null)
			{
				throw new ArgumentNullException();
			}
			_note = note;
			_service = service;
		}
	}

	/// <summary>
	/// Wraps a Resource loaded with attributes but no body. Size and ContentTag come from the data
	/// metadata, and DownloadTo fetches the bytes.
	/// </summary>
	public class EvernoteResource : IWebNoteResource
	{
		private EvernoteService _service;
		private Resource _resource;

		public string ID => _resource.Guid;

		public DateTime TimeStamp => EvernoteService.UnixTimeStampToDateTime(_resource.Attributes.Timestamp);

		public string Name => _resource.Attributes.FileName;

		public long Size => _resource.Data.Size;

		/// <summary>
		/// Each hash byte becomes two lowercase hex digits, so the bytes 0x0A and 0xFF give "0aff".
		/// </summary>
		public string ContentTag => string.Join("", _resource.Data.BodyHash.Select((e) => e.ToString("X02").ToLower()));

		public string Mime => _resource.Mime;

        /// <summary>
        /// Downloads the whole body into memory, writes it in one call and flushes. The output
        /// stream is left open, and the Result holds the byte count written.
        /// </summary>
        public async Task<Result<long>> DownloadTo(Stream outputStream, CancellationToken cancelToken)
		{
			return await Task.Run(() =>
			{
				try
				{
					if (outputStream == null)
					{
						throw new ServiceException(ResultCode.Error_InvalidParameterRequested);
					}

					byte[] body = _service.GetResourceBody(_resource, cancelToken);
					outputStream.Write(body, 0, body.Length);
					outputStream.Flush();
					return new Result<long>(ResultCode.Success, body.Length);
				}
				catch (Exception ex)
				{
					return new Result<long>(EvernoteService.HandleEDAMExecption(ex));
				}
			}).ConfigureAwait(false);
		}

		public async Task<Result<Stream>> GetThumbnail(CancellationToken cancelToken)
		{
			try
			{
				Stream imageStream = await _service.GetResourceThumbnail(_resource, cancelToken).ConfigureAwait(false);
				return new Result<Stream>(ResultCode.Success, imageStream);
			}
			catch (Exception ex)
			{
				return new Result<Stream>(EvernoteService.HandleEDAMExecption(ex));
			}
		}

		internal EvernoteResource(Resource resource, EvernoteService service)
		{
			if (service == null || resource == null)
			{
				throw new ArgumentNullException();
			}
			_resource = resource;
			_service = service;
		}
	}

	/// <summary>
	/// Base for the search results. Count is the total fixed when the result is built and is not
	/// recomputed when items are fetched.
	/// </summary>
	public abstract class EvernoteSearchResult : IWebNoteSearchResult
	{
		protected string _searchKey;
		protected int _itemCount;
		protected EvernoteService _service;

		public int Count => _itemCount;

		public string SearchKey => _searchKey;

		/// <summary>
		/// Subclasses decide how a window of matches is fetched, for example across all notebooks
		/// or within one notebook.
		/// </summary>
		public abstract Task<NoteItems> GetNoteItems(int offset, int length, CancellationToken cancelToken);

		protected EvernoteSearchResult(int count, string searchKey, EvernoteService service)
		{
			_itemCount = count;
			_searchKey = searchKey;
			_service = service;
		}
	}
}
