// Written from its caller (TopViewModel.HomeButtons.cs's UpdateDeviceInformation): the update of a device's stored information,
// the error handling of a device view model, and the refresh of the supplies shown for a device.
using System;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services
{
    public interface IDeviceFunctionService
    {
        /// <summary>
        /// Stores the device's information in its managed context.
        /// </summary>
        Task UpdateDeviceInformation(DeviceInfoCapability device);
    }

    public class DeviceFunctionService : IDeviceFunctionService
    {
        public async Task UpdateDeviceInformation(DeviceInfoCapability device)
        {
            var dm = ApplicationService.Instance.DeviceManager;
            var context = dm.GetDeviceContext(device);
            context.UpdateDeviceInfoCapability(device);
            await dm.UpdateDeviceContextAsync(context);
        }
    }

    /// <summary>
    /// The device is not known to the offering server.
    /// </summary>
    public class DeviceNotFoundOnOfferingServerException : Exception
    {
        public DeviceNotFoundOnOfferingServerException(ElravoCoreErrorCode errorType)
        {
            this.ErrorType = errorType;
        }

        public ElravoCoreErrorCode ErrorType { get; }
    }

    /// <summary>
    /// The action an error offers by default: its error dialog.
    /// </summary>
    public class ErrorDefaultAction
    {
        private readonly ElravoErrorInfo errorInfo;

        public ErrorDefaultAction(ElravoErrorInfo errorInfo)
        {
            this.errorInfo = errorInfo;
        }

        public void Execute()
        {
            var strings = Mvx.Resolve<IDisplayStringService>();
            new ErrorDialogManager().ShowError(new ErrorInfo(
                $"{strings.GetString("APP_CAPABILITY_GENERIC_ERROR_MESSAGE")} ({this.errorInfo.ElravoCoreErrorCode})",
                strings.GetString("APP_CAPABILITY_GENERIC_ERROR_TITLE")));
        }
    }

    public static class ErrorInfoExtensions
    {
        extension(ElravoErrorInfo errorInfo)
        {
            public ErrorDefaultAction DefaultAction => new ErrorDefaultAction(errorInfo);
        }

        extension(ApplicationService service)
        {
            public SupplyStatusManager SupplyStatusManager => SupplyStatusManager.Instance;
        }
    }

    /// <summary>
    /// Refreshes the supplies a view shows for its device.
    /// </summary>
    public class SupplyStatusManager
    {
        public static SupplyStatusManager Instance { get; } = new SupplyStatusManager();

        public Task UpdateSuppliesStatusAsync(TopViewModel owner, DeviceInfoCapability device)
        {
            owner.UpdateShowSupplyInfoOnMainThread();
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The error handling of the device list view models.
    /// </summary>
    public static class ElravoListViewModelUtils<T>
    {
        /// <summary>
        /// Logs the error with its sender and context, shows it when asked to, and returns the value to go on with.
        /// </summary>
        public static T HandleException(Exception e, T fallback, bool showDialog, object sender, object context)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, e.Message, sender, LogOutput.ObjectContainer(new object[] { context, e.ToString() }));
            if (showDialog)
            {
                new ErrorDefaultAction(new ElravoErrorInfo(e)).Execute();
            }

            return fallback;
        }
    }
}
