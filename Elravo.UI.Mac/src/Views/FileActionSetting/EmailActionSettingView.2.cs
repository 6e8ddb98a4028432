/*
 * Defines a macOS view whose two constructors both call the shared Initialize method, so any setup
 * placed there runs however the view is created.
 */
using System;
using Foundation;
using AppKit;
using CoreAnimation;
using CoreGraphics;

using Elravo.Common;
using Elravo.Functions.Common;

using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.Controls;
using Elravo.UI.Core.Commands;
using Elravo.UI.Resources;

using Elravo.UI.Mac.SDKHelper;

using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.ScanAction;
using Elravo.UI.Mac.Common;
using Elravo.UI.Mac.Views.FileActionSetting;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
    /// <summary>
    /// Registers the class with the Objective-C runtime under this name, so a nib or storyboard
    /// naming it as a custom class creates this type.
    /// </summary>
    [Register ("EmailActionSettingView")]
    public class EmailActionSettingView : ElravoViewBase
    {
        #region 构造函数
        /// <summary>构造函数</summary>
        /// <param name="handle">句柄</param>
        public EmailActionSettingView (nint handle) : base (handle) {
            //初始操作
            Initialize ();
        }

        /// <summary>
        /// Exporting initWithCoder: lets AppKit call this constructor when it decodes the view from
        /// an archive such as a nib.
        /// </summary>
        [Export ("initWithCoder:")]
        public EmailActionSettingView (NSCoder coder) : base (coder) {
            //初始操作
            Initialize ();
        }

        /// <summary>初始操作</summary>
        private void Initialize () {
        }
        #endregion
    }
}
