/*
 * Holds one ApplicationSetting per service instance, read lazily from the injected store on first
 * access to AppSetting and written back through the same store by Save. If the stored setting
 * exists but its BID is empty, a BID handler resolved from the MvvmCross container, when
 * registered, supplies it. If nothing is stored, a default setting is built and the event is
 * logged. Updating the macro scan count sets the value, saves, then hands it to a counter service
 * when one is registered.
 */
using MvvmCross.Platform;
using Elravo.Common;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary> アプリケーションの設定を提供・更新するサービスです。 </summary>
    public class ApplicationSettingService
    {
        //-----------------メンバー---------------------------//

        ///<summary> 設定value objectの保存先サービスです </summary>
        private ISettingStoreToXMLService storeService;

        ///<summary> デフォルト値での初期化をログ出力済みかどうか </summary>
        private static bool hasLoggedDefaultInitialization;

        /// <summary> アプリケーション設定 </summary>
        private ApplicationSetting appSetting;

        //--------------パブリック---------------------------//

        public ApplicationSettingService(ISettingStoreToXMLService storeService)
        {
            this.storeService = storeService;
        }

        /// <summary> アプリケーション設定を参照します（初回のみ読み込みます） </summary>
        public ApplicationSetting AppSetting
        {
            get
            {
                // Load never returns null, so the store is read only on the first access and later
                // calls reuse the cached object.
                this.appSetting = this.appSetting ?? Load();
                return this.appSetting;
            }

        }

        /// <summary> アプリケーション設定を保存します。 </summary>
        public bool Save() { return this.storeService.SaveApplicationSetting(this.AppSetting); }


        //--------------プライベート--------------------------//
        /// <summary> 保存されたアプリケーション設定を読み込み、無ければデフォルトの設定を生成し返します。 </summary>
        private ApplicationSetting Load()
        {
            ApplicationSetting setting = this.storeService.LoadApplicationSetting();
            //保存されていた設定がnullである場合、デフォルトの設定を作り返す
            if (setting != null)
            {
                //bidが空文字であれば
                if (string.IsNullOrEmpty(setting.BID))
                {
                    // Without a registered handler the BID stays empty and the setting is returned
                    // unchanged.
                    if (Mvx.CanResolve<IBIDHandlerService>())
                    {
                        //保存されていたBIDを適用する
                        var service = Mvx.Resolve<IBIDHandlerService>();
                        // The restored BID lives only in memory until Save is called.
                        setting.BID = service.Restore();
                    }
                }
                return setting;
            }

            //保存されていた値がない場合は、デフォルトのコンストラクタを呼ぶ
            if (!hasLoggedDefaultInitialization)
            {
                // The flag is static and shared by all instances, so later default loads skip the
                // log.
                hasLoggedDefaultInitialization = true;
                LogOutput.LogWriteAsync(LogOutput.Event.SUCCESS, "ApplicationSetting is initialized with default values.");
            }
            // The default is not stored until Save runs, but it is cached, so later reads keep
            // edits made to it.
            return new ApplicationSetting(true);
        }

        /// <summary>Scan保存枚数を更新保存する</summary>
        /// <param name="count">数値</param>
        public void UpdateScanTotalCountForMacro(long count)
        {
            this.AppSetting.ScanTotalCountForMacro = count;
            // The Save result is ignored; the counter below is updated even if saving failed.
            this.Save();
            if (RDI.IsRegistered<ICcCounterService>())
            {
                // SCANしたCCを新しいcount値でセットする
                RDI.Resolve<ICcCounterService>().SetCcCount(this.AppSetting.ScanTotalCountForMacro);
            }
        }

    }
}
