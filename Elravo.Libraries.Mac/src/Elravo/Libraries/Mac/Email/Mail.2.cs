namespace Elravo.Libraries.Mac.Email
{
	using AppKit;
	using Elravo.Common.Base;
	using Common.Email;
	using Foundation;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	/// <inheritdoc cref="IMailer" />
	/// <history>
	/// <list type="table">
	///	<item>
	///		<term>Ver.3.0.19 (2021/07/12)</term>
	///		<description>新規作成</description>
	///	</item>
	/// </list>
	/// </history>
	public class Mail : DisposableBase, IMailer
	{
		/// <summary>
		/// サービス名
		/// </summary>
		private static readonly string appName = "Mail";

		/// <summary>
		/// サービス
		/// </summary>
		private NSSharingService service = null;

		/// <summary>
		/// Disposableフラグ
		/// </summary>
		private bool disposed = false;

		/// <summary>
		/// OperationQueue
		/// </summary>
		private NSOperationQueue queue = null;

		/// <summary>
		/// サービス設定作業
		/// </summary>
		private NSBlockOperation getServiceOperation = null;

		/// <summary>
		/// メール作成Operation
		/// </summary>
		private NSBlockOperation launchOperation = null;

		/// <summary>
		/// アプリケーション名
		/// </summary>
		private string applicationName = null;

		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.0.19 (2021/07/12)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		public Mail()
		{
			// The sharing service is fetched on the main thread. A background caller blocks until
			// the main queue runs it, so this never completes if the main thread is itself waiting
			// on this constructor.
			if (NSThread.IsMain)
			{
				Initialize();
			}
			else
			{
				getServiceOperation = new NSBlockOperation();
				getServiceOperation.AddExecutionBlock(() => {
					Initialize();
				});

				// The operation is queued from the thread pool while the calling thread blocks on
				// WaitUntilFinished.
				Task.Run(() => {
					queue = NSOperationQueue.MainQueue;
					queue.AddOperation(getServiceOperation);
				}).ConfigureAwait(false);

				getServiceOperation.WaitUntilFinished();
			}
		}

		/// <summary>
		/// Iniitalize
		/// </summary>
		private void Initialize()
		{
			service = NSSharingService.GetSharingService(NSSharingServiceName.ComposeEmail);
			applicationName = service.Title;
		}

		/// <inheritdoc />
		/// <value>
		/// アプリケーション名
		/// </value>
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.0.19 (2021/07/12)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		public string ApplicationName => applicationName;

		/// <inheritdoc />
		/// <value>
		/// アプリケーションパス
		/// </value>
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.0.19 (2021/07/12)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		public string ApplicationPath => string.Empty;

		/// <inheritdoc />
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.0.19 (2021/07/12)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		public async Task<bool> Launch(MailItem mail, bool directlySendWithoutUI = false)
		{
			var result = false;
			try
			{
				// On the main thread the composer is opened directly, with no queue involved.
				if(NSThread.IsMain)
				{
					result = LaunchEmailApp(mail);
					return await Task.FromResult(result).ConfigureAwait(false);
				}

				launchOperation = new NSBlockOperation();

				launchOperation.AddExecutionBlock(() =>
				{
					result = LaunchEmailApp(mail);
				});

				// The main queue stored by the constructor is used when it exists, and otherwise
				// the main queue is fetched here.
				await Task.Run(() =>
				{
					(queue ?? NSOperationQueue.MainQueue).AddOperation(launchOperation);
				}).ConfigureAwait(false);

				// This blocks until the block has run, so result holds its value before it is
				// returned.
				launchOperation.WaitUntilFinished();
			}
			catch (Exception ex)
			{
				// Any exception is logged and reported as false.
				await CYROVIA.LogOutput.GetInstance().WriteAsync(CYROVIA.LogOutput.Event.USER_ERROR, string.Empty, 8u, CYROVIA.LogOutput.ObjectContainer(ex)).ConfigureAwait(false);
				result = false;
			}

			return await Task.FromResult(result).ConfigureAwait(false);
		}

		/// <summary>
		/// メール作成アプリを呼び出す
		/// </summary>
		/// <param name="mail">メール作成時に必要な情報</param>
		/// <returns>true : 起動成功, false : 起動失敗</returns>
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.0.19 (2021/07/12)</term>
		///		<description>新規作成</description>
		///	</item>
		///	<item>
		///		<term>Ver3.8.0 (2022/07/13)</term>
		///		<description>KeynoteからHelpFileを開いた際にアクセス制限エラー（socket系）が発生する問題を修正</description>
		///	</item>
		/// </list>
		/// </history>
		private bool LaunchEmailApp(MailItem mail)
		{
			List<SecurityScopedBookmarkUtility> attachSecurityScopedBookmarkUtilities = null;
			NSUrl[] attachUrls = null;
			var result = false;
			try
			{
				// A null subject becomes an empty string.
				service.Subject = mail.Subject ?? string.Empty;
				// A null recipient list becomes a single empty recipient.
				service.Recipients = mail.To?.Select(to => new NSString(to)).ToArray() ?? new[] { new NSString(string.Empty) };
				// Access to each attachment starts before the service sees its URL. The finally
				// block ends that access after PerformWithItems returns.
				attachSecurityScopedBookmarkUtilities = mail.AttachFiles?.Select(file => new SecurityScopedBookmarkUtility(file)).ToList();
				attachUrls = mail.AttachFiles?.Select(file => NSUrl.FromFilename(file)).ToArray();

				// The message body always comes first, and attachments follow in their given
				// order.
				var baseItems = new NSObject[] { new NSString(mail.MessageBody ?? string.Empty) };
				var attachItems = MergeArray(baseItems, attachUrls).ToArray();
				// When the service cannot handle the items, false is returned and no UI is shown.
				if (service.CanPerformWithItems(attachItems))
				{
					// The delegate supplies the main window as the source window for the share UI.
					service.Delegate = new MailServiceDelegate();
					service.PerformWithItems(attachItems);
					result = true;
				}
				else
				{
					result = false;
				}
			}
			finally
			{
				if (attachSecurityScopedBookmarkUtilities != null)
				{
					foreach (var item in attachSecurityScopedBookmarkUtilities)
					{
						item.Dispose();
					}
				}

				if (attachUrls != null)
				{
					foreach (var item in attachUrls)
					{
						item.Dispose();
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Macにメールアプリをインストールしているかどうか
		/// </summary>
		/// <returns>trueならば、インストールしている</returns>
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.3.3 (2021/10/12)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		public static bool IsInstalled()
		{
			var result = false;
			// This returns null when no application named "Mail" is found, and that case gives
			// false.
			var path = NSWorkspace.SharedWorkspace.FullPathForApplication(appName);
			if (path != null)
			{
				using (var bundle = NSBundle.FromPath(path))
				{
					result = bundle != null;
				}
			}

			return result;
		}

		/// <summary>
		/// 指定された２つのNSObjectの配列を結合する。
		/// </summary>
		/// <param name="array1">Append先配列</param>
		/// <param name="array2">Append元配列</param>
		/// <returns>結合した配列</returns>
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.0.19 (2021/07/12)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		private IEnumerable<NSObject> MergeArray(NSObject[] array1, NSObject[] array2)
		{
			// A null array is skipped, so either argument may be null.
			if (array1 != null)
			{
				foreach (var i in array1)
				{
					yield return i;
				}
			}

			if (array2 != null)
			{
				foreach (var i in array2)
				{
					yield return i;
				}
			}
		}

		#region IMailerEx
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.0.19 (2021/07/12)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			// Only the explicit Dispose path releases the service, queue and operations.
			if (disposing)
			{
				service?.Dispose();
				queue?.Dispose();
				getServiceOperation?.Dispose();
				launchOperation?.Dispose();
			}

			disposed = true;
		}
		#endregion

		/// <summary>
		/// メールサービスデリゲート
		/// </summary>
		/// <history>
		/// <list type="table">
		///	<item>
		///		<term>Ver.3.8.0 (2022/07/13)</term>
		///		<description>新規作成</description>
		///	</item>
		/// </list>
		/// </history>
		private class MailServiceDelegate : NSSharingServiceDelegate
		{
			/// <inheritdoc />
			/// <history>
			/// <list type="table">
			///	<item>
			///		<term>Ver.3.8.0 (2022/07/13)</term>
			///		<description>新規作成</description>
			///	</item>
			/// </list>
			/// </history>
			public override NSWindow SourceWindowForShareItems(NSSharingService sharingService, NSObject[] items, NSSharingContentScope sharingContentScope)
			{
				return NSApplication.SharedApplication.MainWindow;
			}
		}
	}
}
