/*
 * Backs the settings screen for saving to an FTP server. It lazily builds a command that shows the
 * FTP server settings dialog and then raises a change notification for FtpAddress. FtpAddress
 * reads straight through to the FTP server setting held in the shared FileActionSettingContainer.
 * Because nothing is copied into a field, the view always sees what the container currently holds.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    public class SaveFTPActionSettingViewModel : FileActionSettingViewModelBase
    {
        private IOpenFTPServerSettingDialogService openFTPServerSettingDialogService;
        private ElravoMvxCommand openFTPServerSettingDialogCommand;

        /// <summary>
        /// モードフラグをメインに使用するコンストラクタ。
        /// </summary>
        /// <param name="dispFileTypes">表示するファイルタイプ</param>
        /// <param name="metaDataSetting">メタデータの設定容器</param>
        public SaveFTPActionSettingViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, MetadataSetting metaDataSetting)
            : base(settingContainer, dispFileTypes, metaDataSetting, ScanMode.Workflow)
        {
            // The dialog service is resolved once per instance and reused on every run of the
            // command.
            this.openFTPServerSettingDialogService = RDI.Resolve<IOpenFTPServerSettingDialogService>();
            // OK is enabled from the start only in this workflow constructor; the other
            // constructor leaves CanOk as the base sets it.
            this.CanOk = true;
        }

        /// <summary>
        /// 出力設定viewModelから生成されるコンストラクタ
        /// </summary>
        /// <param name="fileSaveSettingViewModel">出力設定viewModel</param>
        public SaveFTPActionSettingViewModel(FileActionSettingContainer settingContainer, FileSaveSettingViewModel fileSaveSettingViewModel)
            : base(settingContainer, fileSaveSettingViewModel)
        {
            this.openFTPServerSettingDialogService = RDI.Resolve<IOpenFTPServerSettingDialogService>();
        }

        /// <summary>
        /// FTPサーバー設定ダイアログを開くコマンド
        /// </summary>
        public ElravoMvxCommand OpenFTPServerSettingDialogCommand
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [ExcludeFromCodeCoverage]
            get
            {
                // The command is built on first read and cached. The Synchronized attribute locks
                // the getter on the instance, so two concurrent first reads cannot create two
                // commands. The can-execute delegate always returns true.
                return this.openFTPServerSettingDialogCommand ?? (this.openFTPServerSettingDialogCommand = new ElravoMvxCommand(() =>
               {
                   LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace);
                   this.openFTPServerSettingDialogService.Show(this);
                   // Raised after Show returns, so the bound view rereads FtpAddress from the
                   // container and picks up an address changed while the dialog was open.
                   this.RaisePropertyChanged(() => this.FtpAddress);
               }, () =>
               {
                   return true;
               }));
            }
        }

        /// <summary>
        /// FTPアドレス
        /// </summary>
        public string FtpAddress
        {
            get { return this.SettingContainer.FileActionSetting.FtpServerSetting.FtpAddress; }
        }

        /// <summary>
        /// 設定値のデフォルトセットの追加処理
        /// </summary>
        protected override void SetToDefaultAdditionalProcess()
        {
        }

        /// <summary>
        /// No setting is held outside the container, so there is nothing to write back when the
        /// screen finishes.
        /// </summary>
        protected override void FinishSettingProcess()
        {
        }
    }
}
