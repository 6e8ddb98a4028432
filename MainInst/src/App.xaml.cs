/*
 * Copies the process's command-line arguments into the static Args field at startup; with no
 * arguments, Args stays null.
 */
using System.Windows;

namespace MainInst
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static string[] Args = null;
        private void app_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length == 0)
                return;
            if (e.Args.Length > 0)
            {
                Args = e.Args;
            }
        }
    }
}
