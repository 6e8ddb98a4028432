/*
 * Wraps the system compose-email sharing service as an IMailer. The constructor reads the service
 * title on the main thread and keeps it as ApplicationName. Launch builds a list of share items,
 * the body text followed by the attachment file URLs, and hands it to the service on the main
 * thread, which opens the system compose window. Attachments get security-scoped bookmarks while
 * the items are prepared, and these and the URLs are disposed once the request has been handed
 * off. IsInstalled is the static check run before an instance is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppKit;
using Foundation;
using Elravo.Common.Base;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Email;

namespace Elravo.Libraries.Mac.Email
{
    public class Mail : DisposableBase, IMailer
    {
        //アプリを取得するとき、内部名ではなく通常名でないと取れない。Mac＋とか。
        private static readonly string appName = "Mail";

        #region fields

        /// <summary>
        /// Dispose sets this so a second call returns at once.
        /// </summary>
        private bool disposed;

        private string applicationName;

        #endregion

        #region properties

        /// <summary>
        /// AppKit objects must be used on the main thread, so callers on other threads hop there.
        /// InvokeOnMainThread waits for the delegate, so applicationName is set before the
        /// constructor returns.
        /// </summary>
        public Mail()
        {
            if (NSThread.IsMain)
            {
                Initialize();
            }
            else
            {
                new NSObject().InvokeOnMainThread(Initialize);
            }
        }

        private void Initialize()
        {
            // The service is used only for its title and is released right away.
            using var sharingService = NSSharingService.GetSharingService(NSSharingServiceName.ComposeEmail);
            applicationName = sharingService.Title;
        }

        public string ApplicationName => applicationName;

        /// <summary>
        /// Always empty, because the sharing service gives no application path.
        /// </summary>
        public string ApplicationPath => string.Empty;

        #endregion


        #region methods

        /// <summary>
        /// Returns true only when the service accepted the items. Any exception is logged and
        /// becomes false instead of propagating.
        /// </summary>
        public async Task<bool> Launch(MailItem mail, bool directlySendWithoutUI = false)
        {
            bool result = false;
            try
            {
                if (NSThread.IsMain)
                {
                    result = LaunchEmailApp(mail);
                }
                else
                {
                    // This is the same waiting hop as in the constructor, so result is assigned
                    // before the return below reads it.
                    new NSObject().InvokeOnMainThread(() =>
                    {
                        result = LaunchEmailApp(mail);
                    });
                }
            }
            catch (Exception e)
            {
                await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR_OCCURRED, Elravo.Common.Log.LogCode.EXCEPTION, Elravo.Common.Log.LogOutput.TypeCritical, Elravo.Common.Log.LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                result = false;
            }

            return await Task.FromResult<bool>(result).ConfigureAwait(false);
        }

        /// <summary>
        /// Must run on the main thread. A null Subject or body becomes an empty string, and a null
        /// To list becomes a single empty recipient. Returns false when CanPerformWithItems rejects
        /// the items.
        /// </summary>
        private bool LaunchEmailApp(MailItem mail)
        {
            List<SecurityScopedBookmarkUtility> bookmarks = null;
            NSUrl[] urlList = null;

            bool result = false;
            try
            {
                // メールを用意
                using var service = NSSharingService.GetSharingService(NSSharingServiceName.ComposeEmail);

                //件名
                service.Subject = mail.Subject ?? string.Empty;

                //宛先
                service.Recipients = mail.To == null ? new[] { new NSString(string.Empty) } : mail.To.Select(to => new NSString(to)).ToArray();

                //--Microsoft Mail Appにはブックマークが必要

                bookmarks = mail.AttachFiles?.Select(file => new SecurityScopedBookmarkUtility(file)).ToList();
                // A null attachment list leaves urlList null, which MergeArray skips, so only the
                // body is shared.
                urlList = mail.AttachFiles?.Select(file => NSUrl.FromFilename(file)).ToArray();

                // The body always comes first in the item list, so the list is never empty.
                NSObject[] bodyItems = { new NSString(mail.MessageBody ?? string.Empty), };
                var shareItems = MergeArray(bodyItems, urlList).ToArray();

                // メール送信可能であれば送信する
                if (service.CanPerformWithItems(shareItems))
                {
                    // The delegate anchors the compose UI to the app's main window.
                    service.Delegate = new MailServiceDelegate();
                    service.PerformWithItems(shareItems);
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            finally
            {
                // Runs whether the request succeeded, was rejected or threw, releasing every
                // bookmark and URL created above.
                if (bookmarks != null)
                {
                    foreach (var bm in bookmarks)
                    {
                        bm.Dispose();
                    }
                }
                if (urlList != null)
                {
                    foreach (var url in urlList)
                    {
                        url.Dispose();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// True only when FullPathForApplication finds the app by name and a bundle can be built
        /// from that path. A null path gives false without creating a bundle.
        /// </summary>
        public static bool IsInstalled()
        {
            //OutlookがMac版作成しておりCandidateに入ってくるが、Registerではメールアプリの使用は出来ない。
            bool result = false;
            var fullPath = NSWorkspace.SharedWorkspace.FullPathForApplication(appName);
            if (fullPath != null)
            {
                using var appBundle = NSBundle.FromPath(fullPath);
                result = appBundle != null;
            }
            return result;
        }

        // 2つの配列を結合する
        private IEnumerable<NSObject> MergeArray(NSObject[] array1, NSObject[] array2)
        {
            if (array1 != null)
            {
                foreach (var a1 in array1)
                {
                    yield return a1;
                }
            }

            if (array2 != null)
            {
                foreach (var a2 in array2)
                {
                    yield return a2;
                }
            }
        }

        /// <summary>
        /// The class holds no resources, so disposing only records the flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
        }

        #endregion

        /// <summary>
        /// Its only override returns the application's main window as the window the sharing UI
        /// attaches to.
        /// </summary>
        private class MailServiceDelegate : NSSharingServiceDelegate
        {
            public override NSWindow SourceWindowForShareItems(NSSharingService sharingService, NSObject[] items, NSSharingContentScope sharingContentScope)
            {
                return NSApplication.SharedApplication.MainWindow;
            }
        }
    }
}
