/*
 * Entry point: initializes AppKit, then runs the application's main event loop.
 */
using AppKit;

namespace Elravo.UI.Mac
{
    static class MainClass
    {
        static void Main(string[] args)
        {
            NSApplication.Init();
            NSApplication.Main(args);
        }
    }
}
