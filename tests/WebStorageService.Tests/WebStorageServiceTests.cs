/*
 * Exercises the web storage and note services against local HTTP servers that play each provider.
 * StandIn starts a provider's server and points that service's static ServerAddress at it. Service
 * then builds an IWebStorageService with a loopback redirect on a free port and the given tokens,
 * and every storage test calls StandIn first. The tests cover sign-in through a FakeBrowser and
 * the list-root, create-folder and upload sequence for all three storage kinds. They also cover
 * the page URLs opened in the browser, a single token refresh after a refused request, and reading
 * Evernote notebooks and notes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService;
using Xunit;

// The sign-in test puts a fake browser on PATH and the services' server settings are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StorageServiceTests
{
    /// <summary>
    /// One limit shared by HTTP timeouts, cancellation tokens and the waits on callbacks.
    /// </summary>
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

    /// <summary>
    /// A new source on each call, so each awaited operation gets its own 20 seconds, counted from
    /// when its token is made.
    /// </summary>
    static CancellationToken Token() => new CancellationTokenSource(Timeout).Token;

    /// <summary>
    /// The provider's stand-in, with the service's server setting pointed at it.
    /// </summary>
    static LoopbackServer StandIn(StorageServiceKind kind)
    {
        // Each branch overwrites a static ServerAddress that stays set after the test. The default
        // branch covers OneDrive and any kind without its own case.
        switch (kind)
        {
            case StorageServiceKind.GoogleDrive:
                var google = new GoogleDriveServer();
                GoogleDriveService.ServerAddress = google.BaseAddress;
                return google;
            case StorageServiceKind.Dropbox:
                var dropbox = new DropboxServer();
                DropboxService.ServerAddress = dropbox.BaseAddress;
                return dropbox;
            default:
                var oneDrive = new OneDriveServer();
                OneDriveService.ServerAddress = oneDrive.BaseAddress;
                return oneDrive;
        }
    }

    static IWebStorageService Service(StorageServiceKind kind, string accessToken = null, string refreshToken = "refresh-token")
    {
        // Each service gets its own free loopback port for the sign-in redirect.
        string redirect = "http://127.0.0.1:" + LoopbackServer.FreePort() + "/callback/";
        // The tokens go in positionally after the redirect: refresh token first, then access
        // token. The expired-token test relies on the default refresh token being accepted for its
        // first refresh.
        return StorageService.CreateInstance(new WebStorageServiceInfo(kind, "client-1", "secret-1", redirect, refreshToken, accessToken));
    }

    [Fact]
    public async Task SignIn_CompletesThroughTheLoopbackRedirectAndKeepsTheToken()
    {
        using (var server = StandIn(StorageServiceKind.GoogleDrive))
        using (var browser = new FakeBrowser())
        using (var http = new HttpClient { Timeout = Timeout })
        {
            // No access token is given, so the service has to sign in.
            var service = Service(StorageServiceKind.GoogleDrive);
            // RunContinuationsAsynchronously keeps the test's continuation off the thread that
            // invokes the result callback.
            var done = new TaskCompletionSource<Result<TokenInfo>>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Sign-in starts here and waits on the browser, and the callback completes done with
            // its result.
            service.InitializeAsync(new object(), result => done.TrySetResult(result));

            // The test plays the browser: the stand-in's sign-in page redirects to the program's listener.
            await http.GetAsync(await browser.NextUrlAsync(TimeSpan.FromSeconds(10)));
            var signIn = await done.Task.WaitAsync(Timeout);

            Assert.Equal(ResultCode.Success, signIn.ResultCode);
            // The access token must be one the server issued, and the refresh token must be the
            // server's own.
            Assert.True(server.AccessTokens.ContainsKey(signIn.ResultObj.AccessToken));
            Assert.Equal(server.RefreshToken, signIn.ResultObj.RefreshToken);
            // This call uses the token won at sign-in, which shows the service kept it.
            var user = await service.GetUserInfo(Token());
            Assert.Equal(ResultCode.Success, user.ResultCode);
            Assert.Equal("Drive User", user.ResultObj.DisplayName);
        }
    }

    [Theory]
    [InlineData(StorageServiceKind.GoogleDrive)]
    [InlineData(StorageServiceKind.Dropbox)]
    [InlineData(StorageServiceKind.OneDrive)]
    public async Task Upload_ListsTheRootCreatesTheFolderAndStoresTheFileInIt(StorageServiceKind kind)
    {
        // The same flow runs once for each of the Theory's three providers.
        using (var server = StandIn(kind))
        {
            // Registers token-1 as valid, so the service starts signed in and no browser is
            // needed.
            server.AccessTokens["token-1"] = true;
            var service = Service(kind, "token-1");
            var data = Encoding.UTF8.GetBytes("%PDF-1.4 scanned page");

            // As the upload job does: look for the folder under the root, create it, upload into it.
            var root = await service.GetRoot(Token());
            Assert.Equal(ResultCode.Success, root.ResultCode);
            var children = await root.ResultObj.GetChildren(0, 100, Token());
            Assert.Equal(ResultCode.Success, children.ResultCode);
            // A new server starts without a Scans folder, as the upload job would find it on its
            // first run.
            Assert.DoesNotContain(children.ResultObj.Folders, f => f.Name == "Scans");
            var folder = await root.ResultObj.CreateFolder("Scans", Token());
            Assert.Equal(ResultCode.Success, folder.ResultCode);
            // The file name and MIME type travel in MetaData beside the stream.
            var upload = await folder.ResultObj.UploadFrom(new MemoryStream(data), new MetaData { FileName = "scan.pdf", MimeType = "application/pdf" }, Token());

            Assert.Equal(ResultCode.Success, upload.ResultCode);
            Assert.Equal("scan.pdf", upload.ResultObj.Name);
            // IStorageStandIn exposes the bytes the server stored, which must match the upload
            // byte for byte.
            Assert.Equal(data, ((IStorageStandIn)server).FileIn("Scans", "scan.pdf"));
            // A second listing from a fresh root shows the folder is stored under the ID that
            // CreateFolder returned.
            var listed = await (await service.GetRoot(Token())).ResultObj.GetChildren(0, 100, Token());
            Assert.Contains(listed.ResultObj.Folders, f => f.Name == "Scans" && f.ID == folder.ResultObj.ID);
        }
    }

    [Fact]
    public async Task OpenPage_OpensTheFolderPageInTheBrowser()
    {
        using (var server = StandIn(StorageServiceKind.GoogleDrive))
        using (var browser = new FakeBrowser())
        {
            server.AccessTokens["token-1"] = true;
            var service = Service(StorageServiceKind.GoogleDrive, "token-1");
            var folder = (await (await service.GetRoot(Token())).ResultObj.CreateFolder("Scans", Token())).ResultObj;

            // OpenPage reports success in ResultObj and hands the URL to the browser, where
            // FakeBrowser catches it.
            var opened = await folder.OpenPage();

            Assert.True(opened.ResultObj);
            // A Google folder page ends in the folders segment followed by the folder's ID.
            Assert.EndsWith("/folders/" + folder.ID, (await browser.NextUrlAsync(TimeSpan.FromSeconds(10))).AbsoluteUri);
        }
    }

    [Fact]
    public async Task OpenPage_OfANestedDropboxFolder_OpensItsPath()
    {
        using (var server = StandIn(StorageServiceKind.Dropbox))
        using (var browser = new FakeBrowser())
        {
            server.AccessTokens["token-1"] = true;
            // Dropbox addresses folders by path, so a nested folder is built to check that both
            // path parts appear.
            var scans = (await (await Service(StorageServiceKind.Dropbox, "token-1").GetRoot(Token())).ResultObj.CreateFolder("Scans", Token())).ResultObj;
            var folder = (await scans.CreateFolder("May", Token())).ResultObj;

            Assert.True((await folder.OpenPage()).ResultObj);
            // The opened page is on the provider's public site, not on the loopback server.
            Assert.Equal("https://www.dropbox.com/home/Scans/May", (await browser.NextUrlAsync(TimeSpan.FromSeconds(10))).AbsoluteUri);
        }
    }

    [Fact]
    public async Task Upload_WithExpiredToken_RefreshesOnceOrEndsInAuthenticationError()
    {
        using (var server = StandIn(StorageServiceKind.GoogleDrive))
        {
            // expired-token was never registered on the server, so the first authorised request is
            // refused.
            var service = Service(StorageServiceKind.GoogleDrive, "expired-token");
            string renewed = null;
            // Records the token the service obtains from its refresh.
            service.AccessTokenRenewed += (s, e) => renewed = e.AccessToken;
            var root = (await service.GetRoot(Token())).ResultObj;
            var upload = await root.UploadFrom(new MemoryStream(new byte[] { 1, 2, 3 }), new MetaData { FileName = "a.jpg", MimeType = "image/jpeg" }, Token());

            Assert.Equal(ResultCode.Success, upload.ResultCode);
            // The renewed token is one the server now accepts, and the refresh count goes from 0
            // to exactly 1.
            Assert.True(server.AccessTokens.ContainsKey(renewed));
            Assert.Equal(1, server.Refreshes);

            // The refresh token is no longer accepted: the 401 stands and the upload fails with the service's code.
            server.RefreshToken = null;
            // The server's refresh token has been cleared, so this service's refresh attempt
            // fails.
            var refused = Service(StorageServiceKind.GoogleDrive, "expired-token", "revoked-token");
            var failed = await (await refused.GetRoot(Token())).ResultObj.UploadFrom(new MemoryStream(new byte[] { 4 }), new MetaData { FileName = "b.jpg", MimeType = "image/jpeg" }, Token());

            Assert.Equal(ResultCode.Error_AuthenticationError, failed.ResultCode);
            // Exactly one more attempt, taking the count from 1 to 2, after which the upload stops
            // with the authentication error and does not retry.
            Assert.Equal(2, server.Refreshes);
        }
    }

    [Fact]
    public async Task Evernote_ReadsNotebooksAndNotesOverThrift()
    {
        using (var server = new EvernoteServer())
        {
            // The note service has no case in StandIn, so its static address is set here.
            EvernoteService.ServerAddress = server.BaseAddress;
            server.AccessTokens["note-token"] = true;
            server.AddNote("Receipts", "Dinner", "<en-note>Dinner 42.00</en-note>");
            server.AddNote("Receipts", "Taxi", "<en-note>Taxi 12.50</en-note>");
            server.AddNote("Trips", "Kyoto", "<en-note>Temples</en-note>");
            // An access token is passed, so no sign-in is needed.
            var service = NoteService.CreateService(new WebNoteServiceInfo(NoteServiceKind.Evernote, "key", "secret", "http://127.0.0.1:1/callback/", null, "note-token"), null);

            var done = new TaskCompletionSource<Result<TokenInfo>>(TaskCreationOptions.RunContinuationsAsynchronously);
            service.InitializeAsync(new object(), result => done.TrySetResult(result));
            // With a token the server accepts, initialization succeeds without a browser.
            Assert.Equal(ResultCode.Success, (await done.Task.WaitAsync(Timeout)).ResultCode);

            var notebooks = await service.GetNotebooks(Token());
            // Notebooks come back in the order their first notes were added.
            Assert.Equal(new[] { "Receipts", "Trips" }, notebooks.ResultObj.Select(n => n.Name));
            var receipts = notebooks.ResultObj[0];
            Assert.Equal(2, (await receipts.GetNoteCount(Token())).ResultObj);
            // Offset 0 with up to 10 notes returns both notes in Receipts.
            var notes = await receipts.GetNotes(0, 10, Token());
            Assert.Equal(new[] { "Dinner", "Taxi" }, notes.ResultObj.Select(n => n.Name));
            // The content comes back as the exact note body that was stored.
            Assert.Equal("<en-note>Taxi 12.50</en-note>", (await notes.ResultObj[1].GetContent(Token())).ResultObj);
            Assert.Equal("note.user", (await service.GetUserInfo(Token())).ResultObj.DisplayName);

            // A token the server refuses falls back to sign-in, which the loopback controller does only for OAuth 2.
            var expired = NoteService.CreateService(new WebNoteServiceInfo(NoteServiceKind.Evernote, "key", "secret", "http://127.0.0.1:1/callback/", null, "old-token"), null);
            var refused = new TaskCompletionSource<Result<TokenInfo>>(TaskCreationOptions.RunContinuationsAsynchronously);
            expired.InitializeAsync(new object(), result => refused.TrySetResult(result));
            Assert.Equal(ResultCode.Error_ServiceNotInitialized, (await refused.Task.WaitAsync(Timeout)).ResultCode);
            // After initialization has failed, later calls keep failing with the same code.
            Assert.Equal(ResultCode.Error_ServiceNotInitialized, (await expired.GetNotebooks(Token())).ResultCode);
        }
    }
}
