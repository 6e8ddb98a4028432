// Written from its callers (the WPF Setup.CreateApp and the Mac AppDelegate/Setup create it): the shared MvvmCross
// application of the front ends.
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core
{
    /// <summary>
    /// Registers the services the core itself implements and that no front end registers, and starts the home screen
    /// (TopViewModel, Pages.Top). The front end's setup registers its own services before it initializes the app.
    /// </summary>
    public class App : MvvmCross.Core.ViewModels.MvxApplication
    {
        /// <summary>
        /// Fills the MvvmCross container with the core's services: it keeps any messenger the front
        /// end already registered, otherwise adds one shared hub, and then names TopViewModel as
        /// the start screen.
        /// </summary>
        public override void Initialize()
        {
            // The view models publish and subscribe through the messenger; a front end may have registered its own.
            if (!Mvx.CanResolve<IMvxMessenger>())
            {
                // A single hub instance is handed to every resolver, so a message one view model
                // publishes reaches subscribers in all the others.
                Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            }
            // RegisterType gives each resolve a new instance of the concrete class rather than a
            // shared one.
            Mvx.RegisterType<ICheckUseBrYnSvcService, CheckUseBrYnSvcService>();
            Mvx.RegisterType<IButtonRegistrationSettingParameterService, ButtonRegistrationSettingParameterService>();
            Mvx.RegisterType<IDeviceDiscovery, DeviceDiscovery>();
            Mvx.RegisterType<IDeviceFunctionService, DeviceFunctionService>();
            Mvx.RegisterType<IOfferingConnectService, OfferingConnectService>();
            Mvx.RegisterType<IDeviceManager, DeviceManager>();

            this.RegisterAppStart<TopViewModel>();
        }
    }
}
