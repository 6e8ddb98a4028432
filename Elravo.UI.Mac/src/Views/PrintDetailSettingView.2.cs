/*
 * Registers a view under the Objective-C name PrintDetailSettingView. Both native construction
 * paths, by handle and by coder, go through one shared and currently empty Initialize step.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;

using Elravo.UI.Shared;
using Elravo.UI.Mac.Controllers;
using Elravo.UI.Common.ViewModels;
using Elravo.UI.ViewModels;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views
{
    [Register("PrintDetailSettingView")]
    public class PrintDetailSettingView : ElravoViewBase
    {
        #region Constructor

	    public PrintDetailSettingView(nint handle) 
			: base(handle)
	    {
			Initialize();
		}

	    [Export("initWithCoder:")]
	    public PrintDetailSettingView(NSCoder coder)
			: base(coder)
		{
			Initialize();
		}

		#endregion

		#region Initialize

	    /// <summary>
	    /// Both constructors call this, so any setup placed here runs however the view is created.
	    /// </summary>
	    private void Initialize()
	    {
	    }

		#endregion
	}

}
