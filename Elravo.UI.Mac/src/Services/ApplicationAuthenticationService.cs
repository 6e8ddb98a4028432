/*
 * Shows the EULA dialog and stores whether the application has been authenticated.
 * ShowAuthenticationUI displays the dialog and then raises ApplicationAuthenticated with the view
 * model's agreement flags. GetAuthenticationInfo and SetAuthenticationInfo read and write a
 * protocol buffers message on a background task. The message lives in a file under the user
 * application data folder, whose path both get from GetApplicationAuthenticationFile, which
 * creates the folder if needed.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Google.ProtocolBuffers;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// アプリケーション認証を取り扱うサービスを表します
    /// </summary>
    public class ApplicationAuthenticationService : ElravoDialogServiceBase, IApplicationAuthenticationService
    {
        /// <summary>
        /// 認証の結果をキャッシングする情報を記録しているファイル
        /// </summary>
        private static readonly string ApplicationAuthenticationFile = "AppAuthenticated";

        /// <summary>
        /// 認証ステータスが更新された際に送出されるイベントを表します
        /// </summary>
        public event EventHandler<ApplicationAuthenticatedEventArgs> ApplicationAuthenticated;

        /// <summary>
        /// アプリケーション認証のUIを表示します
        /// </summary>
        public void ShowAuthenticationUI()
        {
            //ビューコントローラの生成
            var dialogViewCtr = Utils.ViewUtil.CreateViewController<EULADialogViewModel, Views.EULADialogViewController>();

            //VMの生成
            var viewModel = new EULADialogViewModel(this);
            // The same viewModel instance is kept in a local, so its agreement flags can be read
            // after base.Show returns.
            dialogViewCtr.ViewModel = viewModel;

            // The window title comes from the view model, so the view model has to be assigned
            // first.
            var controller = new Views.EULADialogController(dialogViewCtr, dialogViewCtr.ViewModel.Title);
            // ダイアログを表示
            base.Show(controller.Window, true);

            // 認証結果を通知する
            ApplicationAuthenticated?.Invoke(this, new ApplicationAuthenticatedEventArgs()
            {
                Authenticated = viewModel.IsEULAAgreed,
                ImprovementProgramAgreed = viewModel.IsApplicationImprovementProgramAgreed
            });
        }

        /// <summary>
        /// アプリケーション認証のUIを非表示にします
        /// </summary>
        /// <remarks>この処理はメインスレッド上で実行されます。</remarks>
        public void DismissUI()
        {
            Dismiss();
        }

        /// <summary>
        /// 認証状態を表す<see cref="ApplicationAuthenticationInfo"/>を取得します
        /// </summary>
        /// <returns>認証状態を表わす<see cref="ApplicationAuthenticationInfo"/>を戻します</returns>
        /// <remarks>本メソッドはバックグラウンドで実行されます</remarks>
        public async Task<ApplicationAuthenticationInfo> GetAuthenticationInfo()
        {
            // File access runs on a thread-pool task. A missing file yields null, and any
            // exception is logged and also yields null, so callers cannot tell a read error from
            // never having authenticated.
            return await Task.Run(() =>
            {
                try
                {
                    var authenticationFile = this.GetApplicationAuthenticationFile();
                    // ファイルが有る場合は読み込んでみる
                    if (File.Exists(authenticationFile.FullName))
                    {
                        using (var fileStream = authenticationFile.Open(FileMode.Open))
                        {
                            var builder = ApplicationAuthenticationInfo.CreateBuilder();
                            // Parses the whole stream into the builder as one protocol buffers
                            // message.
                            builder.MergeFrom(fileStream);
                            return builder.Build();
                        }
                    }
                    return null;
                }
                catch (Exception e)
                {
                    // Wait blocks the background task until the error entry has been written.
                    LogOutput.LogWriteAsync(LogOutput.Event.LvError, $"{e.ToString()}", LogOutput.TypeCritical, null, LogOutput.oc(new object[] { e }), "", "", "", 0, 0, "/Users/devuser/elravo-app/UI/Elravo.UI.Mac/Services/ApplicationAuthenticationService.cs", nameof(GetAuthenticationInfo), 64).Wait();
                    return null;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// アプリケーションが認証済みであるという情報を保存します
        /// </summary>
        /// <param name="authInfo">認証済みとして記録する情報</param>
        public async Task MarkAsAuthenticated(ApplicationAuthenticationInfo authInfo)
        {
            // Only delegates to SetAuthenticationInfo; nothing else is updated here.
            await this.SetAuthenticationInfo(authInfo).ConfigureAwait(false);
        }

        public async Task SetAuthenticationInfo(ApplicationAuthenticationInfo authInfo)
        {
            await Task.Run(() =>
            {
                // FileMode.Create replaces any existing file, so only the most recent info is
                // stored. Unlike the read path, exceptions here are not caught and reach the
                // awaiting caller.
                using (var fileStream = this.GetApplicationAuthenticationFile().Open(FileMode.Create))
                {
                    authInfo.WriteTo(fileStream);
                    fileStream.Flush();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// 認証情報が保存されているファイルを表す<see cref="FileInfo"/>を戻す
        /// </summary>
        /// <returns>認証情報が保存されているファイルを表す<see cref="FileInfo"/></returns>
        /// <exception cref="UnauthorizedAccessException" />
        /// <exception cref="System.Security.SecurityException" />
        private FileInfo GetApplicationAuthenticationFile()
        {
            // The folder is created on demand, so the write path can open its file without a
            // missing-folder error.
            var directory = new DirectoryInfo(DataStoreService.UserApplicationDataPath);

            if (!directory.Exists)
            {
                directory.Create();
            }

            return new FileInfo(Path.Combine(directory.FullName, ApplicationAuthenticationFile));
        }
    }
}
