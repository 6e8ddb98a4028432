/*
 * MvvmCross Mac presenter that shows TopViewController inside the window given at construction
 * instead of a newly created window. Every other window presentation is handled by the base
 * presenter.
 */
using AppKit;

using MvvmCross.Platforms.Mac.Presenters;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using MvvmCross.ViewModels;

using System.Linq;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.Views {
	public class ViewPresenter : MvxMacViewPresenter {
		public NSWindow FirstWindow { get; init; }

		public ViewPresenter (INSApplicationDelegate applicationDelegate, NSWindow firstWindow) : base (applicationDelegate) {

			this.FirstWindow = firstWindow;
		}

		protected override Task<bool> ShowWindowViewController (NSViewController viewController, MvxWindowPresentationAttribute attribute, MvxViewModelRequest request) {

			// A new window controller is created on each call, but it always wraps the same
			// FirstWindow.
			if (viewController is TopViewController) {
				NSWindow nsw_window = this.FirstWindow;
				NSWindowController window_controller = CreateWindowController (nsw_window);
				window_controller.ShouldCascadeWindows = attribute.ShouldCascadeWindows;
				window_controller.Window = nsw_window;

				// The window is added only once, so presenting TopViewController again does not
				// list it twice.
				if (!this.Windows.Contains (nsw_window)) {
					this.Windows.Add (nsw_window);
				}

				// When the attribute gives no identifier, the controller's type name is used, for
				// example "TopViewController".
				nsw_window.Identifier = attribute.Identifier ?? viewController.GetType ().Name;
				// An empty controller title keeps the window's current title.
				if (!string.IsNullOrEmpty (viewController.Title)) {
					nsw_window.Title = viewController.Title;
				}

				nsw_window.ContentView = viewController.View;
				nsw_window.ContentViewController = viewController;

				// Brings the window on screen and reports success through an already-completed
				// task.
				window_controller.ShowWindow (null);
				return Task.FromResult (true);
			}

			return base.ShowWindowViewController (viewController, attribute, request);
		}
	}
}
