// Written from its caller (Setup.CreateDebugTrace): the app's MvvmCross trace, written to the debug output.
using System;
using System.Diagnostics;
using MvvmCross.Platform.Platform;

namespace Elravo.UI.Wpf
{
    /// <summary>Writes MvvmCross trace lines ("tag: message") to the debugger's output.</summary>
    public class DebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
            Debug.WriteLine(tag + ": " + level + ": " + message());
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            Debug.WriteLine(tag + ": " + level + ": " + message);
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            Debug.WriteLine(tag + ": " + level + ": " + (args == null || args.Length == 0 ? message : string.Format(message, args)));
        }
    }
}
