// Written from its callers (TopViewModel): the application's loading state, shared by the screens.
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public class LoadingState
    {
        private static readonly LoadingState instance = new LoadingState();

        public static LoadingState GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Whether a screen shows the loading indicator; a function that opens its own dialog clears it.
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// The start-up work of the application that the home screen waits for before it checks the device; the front
        /// end sets it while it starts, and it is complete when there is none.
        /// </summary>
        public Task LaunchingAppTask { get; set; } = Task.CompletedTask;
    }
}
