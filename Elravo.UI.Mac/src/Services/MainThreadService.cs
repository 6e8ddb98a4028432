/*
 * Runs an action on the main thread through a temporary NSObject's InvokeOnMainThread, which waits
 * for the action to finish.
 */
using System;

using Foundation;

using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services;

public class MainThreadService : IMainThreadService
{
    public void InvokeOnMainThreadSynchronously(Action action)
    {
        new NSObject().InvokeOnMainThread(action);
    }
}
