/*
 * Bordered button whose border color follows its enabled state, with one color when disabled and
 * another when enabled.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Resources.PCL.OEM.Controls;

using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register("NextToPrintPreviewExecuteButton")]
	public class NextToPrintPreviewExecuteButton : BasicBorderButton
	{
		public NextToPrintPreviewExecuteButton()
		{
		}

		public NextToPrintPreviewExecuteButton(NativeHandle handle) : base(handle)
		{
		}

		public override bool Enabled
		{
			get => base.Enabled;
			set
			{
				// base.Enabled is written only on a real change, but the border color below is
				// reapplied on every set, so assigning the same value still refreshes it.
				if (value != Enabled)
				{
					base.Enabled = value;
				}

				if (!Enabled)
				{
					Layer.BorderColor = ColorUtil.ConvertNSColorFromString("#4C8C8C8C").CGColor;
					return;
				}

				Layer.BorderColor = ColorUtil.ConvertNSColorFromString("#FF8C8C8C").CGColor;
			}
		}
	}
}
