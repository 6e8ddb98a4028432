// Written from its caller (the app's start: created with a period in milliseconds, nothing else is called): keeps the
// device-information Windows service BrYNSvc running while a watched device needs it.
using System;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.Notifier.Wpf.Service
{
    /// <summary>
    /// Every period, when a watched device needs BrYNSvc (<see cref="ICheckUseBrYnSvcService"/>), the service is
    /// started if it is stopped. Where it is not installed, the check is logged and nothing else happens.
    /// </summary>
    public class BrYNSvcActivatorService : IDisposable
    {
        public const string ServiceName = "BrYNSvc";

        private readonly Timer timer;

        public BrYNSvcActivatorService(int periodMilliseconds)
        {
            timer = new Timer(_ => Activate(), null, periodMilliseconds, periodMilliseconds);
        }

        private static void Activate()
        {
            try
            {
                var app = System.Windows.Application.Current as App;
                var checker = Mvx.Resolve<ICheckUseBrYnSvcService>();
                var devices = app?.deviceManagementService?.GetAll().Where(d => d.IsWatching).ToList();
                if (devices == null || !devices.Any(d => checker.CheckNeedUseBrYnSvc(d.DeviceInfo)))
                {
                    return;
                }
                using var controller = new ServiceController(ServiceName);
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    controller.Start();
                }
            }
            catch (Exception e)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.BfLogError, $"{ServiceName} is not started: {e.Message}", LogOutput.TypeCritical);
            }
        }

        public void Dispose() => timer.Dispose();
    }
}
