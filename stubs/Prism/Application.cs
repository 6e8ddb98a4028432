// Stands in for Prism's WPF application (Prism.Unity.PrismApplication, not served): the start sequence the notifier overrides.
using System.Windows;
using Prism.Ioc;
using Prism.Mvvm;

[assembly: System.Windows.Markup.XmlnsDefinition("http://prismlibrary.com/", "Prism.Unity")]

namespace Prism.Unity
{
    /// <summary>
    /// On start: the view-model locator is configured, the container is created, the app registers its types, the
    /// shell is created from <see cref="CreateShell"/>, given its view model when the locator names one, made the main
    /// window and shown.
    /// </summary>
    public abstract class PrismApplication : Application
    {
        public IContainerProvider Container { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            ConfigureViewModelLocator();
            var container = new ContainerExtension();
            container.RegisterInstance(typeof(IContainerProvider), container);
            container.RegisterInstance(typeof(IContainerRegistry), container);
            Container = container;
            RegisterTypes(container);
            var shell = CreateShell();
            if (shell != null)
            {
                ViewModelLocationProvider.AutoWireViewModelChanged(shell, (view, viewModel) => view.DataContext = viewModel);
                MainWindow = shell;
                shell.Show();
            }
        }

        protected abstract Window CreateShell();

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        /// <summary>
        /// Views' view models are built by the container.
        /// </summary>
        protected virtual void ConfigureViewModelLocator()
        {
            ViewModelLocationProvider.SetDefaultViewModelFactory(type => Container.Resolve(type));
        }
    }
}
