/*
 * Runs an NSWindow as an application-modal dialog and ends that modal session when the window
 * closes. Show wraps the window's current delegate in ElravoModalDialogDelegate, remembers the
 * window for Dismiss, and then blocks in RunModalForWindow. When the window is about to close, the
 * delegate stops the modal loop, which lets Show return, and restacks the other visible windows.
 * Only WindowShouldClose is passed on to the wrapped delegate.
 */
using AppKit;
using MvvmCross.Base;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.Services
{
    public abstract class ElravoDialogServiceBase : MvxMainThreadDispatchingObject
    {
        private NSWindow window;
        /// <summary>
        /// A null window returns at once and no modal session starts. Otherwise the call does not
        /// return until the delegate's StopModal ends the session.
        /// </summary>
        public void Show(NSWindow window, bool releasedWhenClosed = true)
        {

            if (window == null)
            {
                return;
            }
            this.window = window;
            // The previous delegate is kept so that it can still veto closing. It is held only
            // weakly.
            window.Delegate = new ElravoModalDialogDelegate(window, window.Delegate);
            window.ReleasedWhenClosed = releasedWhenClosed;
            NSApplication.SharedApplication.RunModalForWindow(window);
        }

        /// <summary>
        /// Close makes the delegate stop the modal loop. Clearing the field makes a second call do
        /// nothing.
        /// </summary>
        public virtual void Dismiss()
        {
            if (window != null)
            {
                window.Close();
                window = null;
            }
        }
    }

    public class ElravoModalDialogDelegate : NSWindowDelegate
    {
        /// <summary>
        /// Weak references keep this delegate from holding the window or the wrapped delegate
        /// alive.
        /// </summary>
        private readonly System.WeakReference<NSWindow> windowWeakReference;
        private readonly System.WeakReference<INSWindowDelegate> delegateWeakReference;

        /// <summary>
        /// No window is excluded here, so every visible window is brought forward again in its
        /// current order.
        /// </summary>
        public override void DidChangeScreen(Foundation.NSNotification notification)
        {
            OrderWindws(null);
        }

        /// <summary>
        /// With this constructor delegateWeakReference stays null, so WindowShouldClose always
        /// allows closing.
        /// </summary>
        public ElravoModalDialogDelegate(NSWindow window)
        {
            windowWeakReference = new System.WeakReference<NSWindow>(window);
        }

        public ElravoModalDialogDelegate(NSWindow window, INSWindowDelegate windowDalegate)
        {
            windowWeakReference = new System.WeakReference<NSWindow>(window);
            delegateWeakReference = new System.WeakReference<INSWindowDelegate>(windowDalegate);
        }

        /// <summary>
        /// Closing is allowed when there is no wrapped delegate or it has been collected. Otherwise
        /// the wrapped delegate decides.
        /// </summary>
        public override bool WindowShouldClose(Foundation.NSObject sender)
        {
            if (delegateWeakReference == null)
            {
                return true;
            }

            if (delegateWeakReference.TryGetTarget(out INSWindowDelegate windowDelegate))
            {
                return windowDelegate.WindowShouldClose(sender);
            }

            return true;
        }

        public override void WillClose(Foundation.NSNotification notification)
        {
            StopModal();
            OrderWindws(notification.Object as NSWindow);
        }

        /// <summary>
        /// Windows are collected front to back, leaving out the closing window and hidden ones. The
        /// list is then reversed and each window is brought to the front in turn. For example, A,
        /// B, C becomes C, B, A, so A ends up frontmost and key and the original stacking is kept.
        /// </summary>
        public static void OrderWindws(NSWindow closingWindow)
        {
            var windows = new System.Collections.Generic.List<NSWindow>();
            NSApplication.SharedApplication.EnumerateWindows(
                NSWindowListOptions.OrderedFrontToBack,
                (NSWindow w, ref bool _) =>
                {
                    if (w != closingWindow && w.IsVisible)
                    {
                        windows.Add(w);
                    }
                });

            windows.Reverse();
            windows.ForEach(w => w.MakeKeyAndOrderFront(null));
        }

        /// <summary>
        /// If this window is not yet the application's modal window, the method retries after 100
        /// ms on a worker thread and hops back to the main thread each time. It stops retrying once
        /// the weak target is gone.
        /// </summary>
        private void StopModal()
        {
            if (windowWeakReference.TryGetTarget(out NSWindow window))
            {
                if (NSApplication.SharedApplication.ModalWindow != window)
                {
                    Task.Run(() =>
                    {
                        Thread.Sleep(100);
                        InvokeOnMainThread(StopModal);
                    });
                    return;
                }
                // This ends the RunModalForWindow call that is blocking in Show.
                NSApplication.SharedApplication.StopModal();
            }
        }
    }
}
