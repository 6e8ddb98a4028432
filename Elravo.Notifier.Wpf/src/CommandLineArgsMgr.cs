/*
 * Reads the process command line in two forms. GetCommandLineArgs expects exactly a device
 * argument and an event argument after the program path, and strips any "name:" prefix from each.
 * GetButtonRegistrationCommandLineArgs expects a "-buttonWorkflow" flag followed by four values,
 * and passes them as strings to ButtonRegistrationCommandLineArgs, which converts the number and
 * the flag. Each reader logs its own errors and falls back to empty strings or null instead of
 * throwing.
 */
using Elravo.Common.Log;
using System;
using System.Linq;

namespace Elravo.Notifier.Wpf
{
    public static class CommandLineArgsMgr
    {
        /// <summary>
        /// Positions in Environment.GetCommandLineArgs(). Index 0 is the program path, so Device is
        /// 1 and Event is 2.
        /// </summary>
        enum CommandLineArgsIndex
        {
            ApplicationPath,
            Device,
            Event,
        };

        public static CommandLineArgs GetCommandLineArgs()
        {
            try
            {
                var commandLineArgs = Environment.GetCommandLineArgs();

                // Any other count, including no arguments at all, gives a CommandLineArgs with
                // both values empty rather than null.
                if (commandLineArgs.Count() != 3)
                    return new CommandLineArgs(string.Empty, string.Empty);

                return new CommandLineArgs(GetArgValue(commandLineArgs[(int)CommandLineArgsIndex.Device]), GetArgValue(commandLineArgs[(int)CommandLineArgsIndex.Event]));
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in GetCommandLineArgs.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex));
                return new CommandLineArgs(string.Empty, string.Empty);
            }
        }

        private static readonly char delimiter = ':';

        private static readonly int argValueIndex = 1;

        /// <summary>
        /// Returns the text after the first ':'. For example, "device:ABC" gives "ABC", "ABC" has
        /// no delimiter and is returned whole, and "a:b:c" gives only "b".
        /// </summary>
        private static string GetArgValue(string arg)
        {
            var str = arg.Split(delimiter);

            if (str.Count() < 2)
                return arg;

            return str[argValueIndex];
        }

        /// <summary>
        /// Indices into the arguments after the program path is skipped. Index 0 holds the flag, so
        /// numbering starts at 1.
        /// </summary>
        enum ButtonRegistrationCommandLineArgsIndex
        {
            ButtonNumber = 1,
            Device,
            SerialNumber,
            ViaNetwork,
        }

        public static ButtonRegistrationCommandLineArgs? GetButtonRegistrationCommandLineArgs()
        {
            try
            {
                // Example: "app.exe -buttonWorkflow 3 DEV SN true" becomes five entries: the flag,
                // then "3", "DEV", "SN" and "true".
                var commandLineArgs = Environment.GetCommandLineArgs().Skip(1).ToArray();

                // The flag comparison ignores case. Any other count or first entry means this is
                // not a button registration launch.
                if (commandLineArgs.Length != 5 || !(string.Equals("-buttonWorkflow", commandLineArgs.First(), StringComparison.InvariantCultureIgnoreCase)))
                    return null;

                // Any exception while building the result gives null without a log entry.
                try
                {
                    return new ButtonRegistrationCommandLineArgs(commandLineArgs[(int)ButtonRegistrationCommandLineArgsIndex.ButtonNumber],
                                                             commandLineArgs[(int)ButtonRegistrationCommandLineArgsIndex.Device],
                                                             commandLineArgs[(int)ButtonRegistrationCommandLineArgsIndex.SerialNumber],
                                            commandLineArgs[(int)ButtonRegistrationCommandLineArgsIndex.ViaNetwork]);
                }
                catch
                { return null; }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in GetButtonRegistrationCommandLineArgs.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex));
                return null;
            }
        }
    }

    public class CommandLineArgs
    {
        public string Device { get; private set; }
        public string Event { get; private set; }

        public CommandLineArgs(string deviceArg, string eventArg)
        {
            Device = deviceArg;
            Event = eventArg;
        }
    }

    public class ButtonRegistrationCommandLineArgs
    {
        public int ButtonNumber { get; }
        public string Device { get; }
        public string SerialNumber { get; }
        public bool ViaNetwork { get; }

        /// <summary>
        /// Conversion failures are logged and leave default values. A non-numeric button number
        /// keeps ButtonNumber at 0 and ViaNetwork at false, while a bad flag after a good number
        /// keeps the parsed number. Device and SerialNumber are set again in the catch because the
        /// failure may come before they are assigned.
        /// </summary>
        public ButtonRegistrationCommandLineArgs(string buttonNumber, string device, string serialNumber, string viaNetwork)
        {
            try
            {
                ButtonNumber = Convert.ToInt32(buttonNumber);
                Device = device;
                SerialNumber = serialNumber;
                ViaNetwork = Convert.ToBoolean(viaNetwork);
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "Exception in ButtonRegistrationCommandLineArgs constructor.", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex));
                Device = device ?? string.Empty;
                SerialNumber = serialNumber ?? string.Empty;
            }
        }
    }
}
