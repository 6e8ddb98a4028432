using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using Elravo.Common.Error;
using Elravo.Libraries.Common;
using Elravo.Common;
using System.Linq.Expressions;
using MvvmCross.Platform.Core;

namespace Elravo.UI.Core.ViewModels
{
	public class FunctionExecutionPanelViewModel : DeviceStatusPollingViewModelBase
	{
		/// <summary>
		/// elib'in dolum seviye göstergeleri için gerekli viewmodel.
		/// </summary>
		public FunctionExecutionPanelSupplyBarViewModel supplyBarViewModel;

		/// <summary>
		/// Fonksiyonun varsayılan ekranda çalıştırılma butonunda ismi olarak gösterilir.
		/// </summary>
		public string ExecutionTitle { get; private set; }

		/// <summary>
		/// Fonksiyonun varsayılan ekranda çalıştırılma butonuna kullanıcı tarafından tıklanınca çalışacak komutu belirler.
		/// </summary>
		public ElravoMvxCommand ExecutionCommand { get; private set; }

		bool executionIsEnabled;

		/// <summary>
		/// Fonksiyonun başlatıldıktan sonra şifre sorulmamaz ise varsayılan ekranda çalıştırılma butonu etkin olmalıdır.
		/// </summary>
		public bool ExecutionIsEnabled
		{
			get
			{
				return executionIsEnabled;
			}
			set
			{
				// Notify only on an actual change, so repeated assignments of the same value raise
				// nothing.
				if (executionIsEnabled != value)
				{
					executionIsEnabled = value;
					RaisePropertyChanged(()=> ExecutionIsEnabled);
				}
			}
		}

		public FunctionExecutionPanelViewModel(ElravoMvxCommand executionCommand,
												string executionTitle,
												bool showSupplyInfo)
		{
			this.ExecutionCommand = executionCommand;
			this.ExecutionTitle = executionTitle;

			// Set before the supply bar model is created, because that model reads the same
			// display object.
			DeviceStatusDisplayObject.ShowSupplyInfo = showSupplyInfo;
			supplyBarViewModel = new FunctionExecutionPanelSupplyBarViewModel(DeviceStatusDisplayObject);

			// Polling starts as soon as the panel is built, so status notifications can arrive
			// before any view is bound.
			StartPollingDeviceStatusIfNeeded(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, null);
		}

		public override void NotifyDeviceStatusUpdated(ElravoCoreErrorCode errorCode)
		{
			// Status callbacks can arrive off the UI thread while polling runs, so the refresh and
			// the flag change are posted to the main thread. Only error code 262334 hides the
			// status message and icon; every other code, success included, shows them again.
			InvokeOnMainThread(() =>
			{
				DeviceStatusDisplayObject.Update();

				/// cihazdan status alındığı halde "sonuç almayan fonksiyonlar" dışındaki fonksiyonlarda cihaz bağlamıyor;
				/// başka fonksiyonların (diyelim ki tutar alan) aktif ekranı açıkken cihaz durumu alınmaya ve status sonuçları dönmeye devam ederken "sonuç almayan fonksiyonun" ekranı açılırsa
				/// bu sonuç dönen status kodları; sonuç alınmayan fonksiyonun ekranını bağlanmamış olarak gösterecektir.
				/// Bu sebeple; "sonuç almayan fonksiyon" ekranı açıkken sadece bağlanma hatasını kesin geçerli alıp bağlandım durumuna getiriyorum
				/// diğer tüm bağlanma sorunları geçici yani ezilebilir ekrana ile ekrandaki tüm alt bölümleri etkilememeli.
				if ((long)errorCode == 262334)
					DeviceStatusDisplayObject.ShowStatusMessageAndIcon = false;
				else
					DeviceStatusDisplayObject.ShowStatusMessageAndIcon = true;
			});
		}
	}
}
