/*
 * Reads the process command line and pulls out a device value and an event value, each taken from
 * after the first colon of its argument, into an immutable CommandLineArgs pair.
 */
using System;
using System.Linq;

namespace Elravo.Notifier.Wpf
{
    public static class CommandLineArgsMgr
    {
        /// <summary>
        /// Positions in Environment.GetCommandLineArgs, where index 0 is the executable path.
        /// </summary>
        private enum CommandLineArgsIndex
        {
            ApplicationPath = 0,
            Device = 1,
            Event = 2,
        }

        private static readonly char delimiter = ':';

        private static readonly int argValueIndex = 1;
        public static CommandLineArgs GetCommandLineArgs()
        {
            string[] args = Environment.GetCommandLineArgs();
            // Anything other than the path plus exactly two arguments gives an empty Device and
            // Event rather than an error.
            if (args.Count() != 3)
            {
                return new CommandLineArgs(string.Empty, string.Empty);
            }
            else
            {
                return new CommandLineArgs(GetArgValue(args[(int)(CommandLineArgsIndex.Device)]), GetArgValue(args[(int)(CommandLineArgsIndex.Event)]));
            }
        }

        /// <summary>
        /// Returns the segment after the first colon, so "dev:ABC" gives "ABC"; an argument with no
        /// colon is returned whole.
        /// </summary>
        private static string GetArgValue(string arg)
        {
            string[] argSplits = arg.Split(delimiter);
            if (argSplits.Count() < 2)
            {
                return arg;
            }
            return argSplits[argValueIndex];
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
}
