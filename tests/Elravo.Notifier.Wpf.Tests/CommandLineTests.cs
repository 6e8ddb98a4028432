using System;
using System.Reflection;
using Elravo.Notifier.Wpf;
using Xunit;

namespace Elravo.Notifier.Wpf.Tests
{
    /// <summary>
    /// The notifier's start reads its requests from the process's command line (CommandLineArgsMgr). The test process's
    /// command line is replaced for the call (the runtime keeps it in Environment's s_commandLineArgs) and put back.
    /// </summary>
    public class CommandLineTests
    {
        private static T WithCommandLine<T>(Func<T> read, params string[] args)
        {
            var field = typeof(Environment).GetField("s_commandLineArgs", BindingFlags.NonPublic | BindingFlags.Static);
            var original = field.GetValue(null);
            field.SetValue(null, args);
            try
            {
                return read();
            }
            finally
            {
                field.SetValue(null, original);
            }
        }

        /// <summary>
        /// The scanner's button event (/StiDevice: /StiEvent:) gives the device and event the push-scan request carries;
        /// "-buttonWorkflow n device serial net" gives the button request, and any other shape none.
        /// </summary>
        [Fact]
        public void PushScanAndButtonRequestsAreReadFromCommandLine()
        {
            var sti = WithCommandLine(CommandLineArgsMgr.GetCommandLineArgs, "iPSMonitor.exe", "/StiDevice:{6BDD1FC6-810F}\\0001", "/StiEvent:{A6C5A715-8C6E}");
            Assert.Equal("{6BDD1FC6-810F}\\0001", sti.Device);
            Assert.Equal("{A6C5A715-8C6E}", sti.Event);

            var button = WithCommandLine(CommandLineArgsMgr.GetButtonRegistrationCommandLineArgs, "iPSMonitor.exe", "-ButtonWorkflow", "2", "Model X", "E7X123", "true");
            Assert.Equal(2, button.ButtonNumber);
            Assert.Equal("Model X", button.Device);
            Assert.Equal("E7X123", button.SerialNumber);
            Assert.True(button.ViaNetwork);

            Assert.Null(WithCommandLine(CommandLineArgsMgr.GetButtonRegistrationCommandLineArgs, "iPSMonitor.exe", "-buttonWorkflow", "2"));
            Assert.Equal(string.Empty, WithCommandLine(CommandLineArgsMgr.GetCommandLineArgs, "iPSMonitor.exe", "--Startup").Device);
        }
    }
}
