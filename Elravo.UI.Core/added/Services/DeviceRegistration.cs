// Written from their callers (TopViewModel.Listeners.cs's DeviceSelectedCore and RestorePreviousDeviceContextIfChanged): the
// store of registered devices with their usage counts (the least-used one makes room when the app watches its maximum),
// the client registration of a chosen model, the link-choice child page, and the members the device manager, the
// device context and the navigation are called with and do not hold.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// A registered device and how often it was chosen.
    /// </summary>
    public class DeviceSettingStore
    {
        public string DeviceId { get; set; }

        public int UsageCount { get; set; }
    }

    /// <summary>
    /// The registered devices, kept in one file beside the managed device contexts.
    /// </summary>
    public class AppSettingStore
    {
        public List<DeviceSettingStore> DeviceSettingStoreList { get; set; } = new List<DeviceSettingStore>();

        /// <summary>
        /// Counts the changes of the registered devices, so that readers see that the list has changed.
        /// </summary>
        public int DeviceContextVersion { get; set; }
    }

    public static class DeviceRegistrationStore
    {
        private static readonly object Lock = new object();

        private static string StorePath
        {
            get
            {
                var directory = Mvx.Resolve<IDataStoreService>().GetDeviceMgrDirectory()?.Path;
                return string.IsNullOrEmpty(directory) ? null : Path.Combine(Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar)) ?? directory, "DeviceSettingStore.json");
            }
        }

        /// <summary>
        /// The key a device is counted by: its serial number, else its id.
        /// </summary>
        public static string GetDeviceIdentifier(DeviceInfoCapability device)
            => string.IsNullOrEmpty(device?.SerialNumber) ? device?.UniqueId : device.SerialNumber;

        public static AppSettingStore LoadAppSettingStoreByIntegratedType(this ISettingStoreToXMLService service)
        {
            lock (Lock)
            {
                var path = StorePath;
                if (path is null || !File.Exists(path))
                {
                    return new AppSettingStore();
                }

                try
                {
                    return JsonSerializer.Deserialize<AppSettingStore>(File.ReadAllText(path)) ?? new AppSettingStore();
                }
                catch (Exception e) when (e is JsonException || e is IOException)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Error, $"The device setting store could not be read: {e.Message}");
                    return new AppSettingStore();
                }
            }
        }

        public static bool SaveAppSettingStoreByIntegratedType(this ISettingStoreToXMLService service, AppSettingStore store)
        {
            lock (Lock)
            {
                var path = StorePath;
                if (path is null)
                {
                    return false;
                }

                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonSerializer.Serialize(store));
                return true;
            }
        }

        /// <summary>
        /// Counts one more use of the device.
        /// </summary>
        public static void UsageCountIncreaseDevice(this ISettingStoreToXMLService service, string deviceIdentifier)
        {
            var store = service.LoadAppSettingStoreByIntegratedType();
            var entry = store.DeviceSettingStoreList.FirstOrDefault(d => d.DeviceId == deviceIdentifier);
            if (entry is null)
            {
                entry = new DeviceSettingStore { DeviceId = deviceIdentifier };
                store.DeviceSettingStoreList.Add(entry);
            }

            entry.UsageCount++;
            service.SaveAppSettingStoreByIntegratedType(store);
        }

        /// <summary>
        /// The index of the current device among the registered devices; -1 when it is not registered.
        /// </summary>
        public static int GetCurrentDeviceIndex(this ISettingStoreToXMLService service)
        {
            var current = GetDeviceIdentifier(ApplicationService.Instance.DeviceManager.CurrentDevice?.DeviceInfoCapability);
            return current is null ? -1 : service.LoadAppSettingStoreByIntegratedType().DeviceSettingStoreList.FindIndex(d => d.DeviceId == current);
        }

        public static bool IsDeviceRegistered(this ISettingStoreToXMLService service, DeviceContext context)
        {
            var id = GetDeviceIdentifier(context?.DeviceInfoCapability);
            return id != null && service.LoadAppSettingStoreByIntegratedType().DeviceSettingStoreList.Any(d => d.DeviceId == id);
        }

        /// <summary>
        /// The index of the least-used registered device other than the current one; -1 when there is none.
        /// </summary>
        public static int GetLeastUsedDeviceIndex(this ISettingStoreToXMLService service)
        {
            var current = GetDeviceIdentifier(ApplicationService.Instance.DeviceManager.CurrentDevice?.DeviceInfoCapability);
            var list = service.LoadAppSettingStoreByIntegratedType().DeviceSettingStoreList;
            return list.Select((d, i) => (d, i)).Where(x => x.d.DeviceId != current)
                .OrderBy(x => x.d.UsageCount).Select(x => x.i).DefaultIfEmpty(-1).First();
        }

        /// <summary>
        /// Registers the device and keeps its context with the managed devices.
        /// </summary>
        public static void RegisterDevice(this ISettingStoreToXMLService service, DeviceContext context)
        {
            var id = GetDeviceIdentifier(context?.DeviceInfoCapability);
            if (id is null)
            {
                return;
            }

            var store = service.LoadAppSettingStoreByIntegratedType();
            if (!store.DeviceSettingStoreList.Any(d => d.DeviceId == id))
            {
                store.DeviceSettingStoreList.Add(new DeviceSettingStore { DeviceId = id });
                service.SaveAppSettingStoreByIntegratedType(store);
            }

            ApplicationService.Instance.DeviceManager.SaveDeviceContextAsync(context).Wait();
        }

        public static void DeviceContextVersionUp(this ISettingStoreToXMLService service)
        {
            var store = service.LoadAppSettingStoreByIntegratedType();
            store.DeviceContextVersion++;
            service.SaveAppSettingStoreByIntegratedType(store);
        }

        /// <summary>
        /// Moves to the page, also when it is the one shown: the home page is shown anew with NavigationDataStore.DeviceContext,
        /// which becomes the current device.
        /// </summary>
        public static void TransitionWhenNotContained(this INavigationService navigation, Pages page)
        {
            var context = NavigationDataStore.GetInstance().DeviceContext;
            if (page == Pages.HomeButton && context != null)
            {
                ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(context).Wait();
                ApplicationService.Instance.CurrentDevice = context.DeviceInfoCapability;
            }

            navigation.MoveTo(page);
        }
    }

    /// <summary>
    /// Registers this computer as a client (ClientToken) of the chosen device, found by its model name among the device
    /// whose context was read last and the managed devices, through the front end's device registration.
    /// </summary>
    public static class DeviceRegistManager
    {
        /// <summary>
        /// The device context ApplicationSettingUtil.GetDeviceContext read last.
        /// </summary>
        internal static DeviceContext LastReadContext { get; set; }

        public static Task RegistDevice(string modelName)
        {
            var context = LastReadContext?.DeviceInfoCapability?.ModelName == modelName
                ? LastReadContext
                : ApplicationService.Instance.DeviceManager.DeviceHistoryList?.FirstOrDefault(c => c.DeviceInfoCapability?.ModelName == modelName);
            if (context is null || !Mvx.CanResolve<IRegisterDeviceService>())
            {
                return Task.CompletedTask;
            }

            return Task.Run(() => Mvx.Resolve<IRegisterDeviceService>().RegisterDevice(context.DeviceInfoCapability, null));
        }
    }

    /// <summary>
    /// A device that can be linked to the online services asks the user to choose the link first (BocBolLinkDialog).
    /// </summary>
    public class DeviceNeedChoseLinkService
    {
        public bool IsDisclosureLinkObject(DeviceContext context)
            => context?.DeviceInfoCapability != null && !context.IsBocBolLinked && context.DeviceInfoCapability.DiscoverableAsBoc;

        /// <summary>
        /// Shows the link choice as a child page; false when it cannot be shown.
        /// </summary>
        public bool ShowChildPage(DeviceContext context, bool addDevice, INavigationService navigationService)
        {
            if (!Mvx.CanResolve<IBocBolLinkDialogService>() || !Mvx.CanResolve<IServiceSetupBase>())
            {
                return false;
            }

            Mvx.Resolve<IBocBolLinkDialogService>().Show(context, Mvx.Resolve<IServiceSetupBase>());
            return true;
        }
    }

    /// <summary>
    /// The device manager's view of the current device with the BOC device types loaded for it.
    /// </summary>
    public abstract class CurrentDeviceManagerBase
    {
        public List<BackyardDevice.Types.BocDeviceType> LoadedBocDeviceTypes { get; protected set; } = new List<BackyardDevice.Types.BocDeviceType>();

        /// <summary>
        /// Forgets the loaded BOC device types once they have been handed on.
        /// </summary>
        public void UnmakeLoadedBockDeviceTypes() => this.LoadedBocDeviceTypes = new List<BackyardDevice.Types.BocDeviceType>();
    }

    /// <summary>
    /// A device that works behind another one (BOC child device).
    /// </summary>
    public static class BackyardDevice
    {
        public static class Types
        {
            public enum BocDeviceType
            {
                Scanner,
                Printer,
                Mfp,
            }
        }
    }

    public partial class DeviceContext : CurrentDeviceManagerBase
    {
        /// <summary>
        /// The id of the device.
        /// </summary>
        public string Id => this.DeviceInfoCapability?.UniqueId;

        /// <summary>
        /// The contexts the device stands for: itself.
        /// </summary>
        public List<DeviceContext> DeviceContexts => new List<DeviceContext> { this };
    }

    public static class DeviceManagerExtensions
    {
        extension(ApplicationService service)
        {
            public ISettingStoreToXMLService SettingStoreToXMLService => Mvx.Resolve<ISettingStoreToXMLService>();

            public DeviceNeedChoseLinkService DeviceNeedChoseLinkService => new DeviceNeedChoseLinkService();
        }

        extension(ApplicationService.DeviceMgr dm)
        {
            /// <summary>
            /// Makes the managed device with the id the current device.
            /// </summary>
            public async Task SelectDevice(string id)
            {
                var context = dm.DeviceHistoryList?.FirstOrDefault(c => c.Id == id);
                if (context != null)
                {
                    await dm.SetCurrentDeviceContext(context);
                }
            }
        }

        extension(DeviceInfoCapability device)
        {
            /// <summary>
            /// The device offers the BOC (cloud connection) function.
            /// </summary>
            public bool DiscoverableAsBoc => device.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.Boc);
        }
    }
}
