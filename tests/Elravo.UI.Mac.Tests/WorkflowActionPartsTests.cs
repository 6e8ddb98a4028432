using System;
using System.Runtime.CompilerServices;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Views.WorkflowHandling;
using MvvmCross;
using MvvmCross.IoC;
using Xunit;

namespace Elravo.UI.Mac.Tests
{
    /// <summary>
    /// A workflow action panel (WorkflowActionPartsBaseViewController) unregisters its view model's events when it is
    /// finalized; a failure on the finalizer thread ends the whole program.
    /// </summary>
    public class WorkflowActionPartsTests
    {
        [Fact]
        public void APanelCollectedBeforeItGotItsViewModelIsFinalizedQuietly()
        {
            MvxIoCContainer.Initialize();
            Mvx.IoCProvider.RegisterSingleton<IDisplayStringService>(new DisplayStringService());

            var panel = CreatePanel();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.False(panel.IsAlive);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference CreatePanel() => new WeakReference(new WorkflowActionPartsBaseViewController());
    }
}
