using AppKit;
using CoreGraphics;
using Foundation;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.Controls;
using System;

namespace Elravo.UI.Mac.Views.Base
{
    /// <summary>
    /// Normal and clicked colours are the same, so a press on this button does not change its fill.
    /// </summary>
    public abstract class BasicButtonBase : ButtonBase
    {
        public BasicButtonBase() : base()
        {
        }

        public BasicButtonBase(IntPtr handle) : base(handle)
        {
        }

        protected override string NormalColorString
        {
            get
            {
                return Colors.BasicButtonNormal;
            }
        }

        protected override string ClickedColorString
        {
            get
            {
                return Colors.BasicButtonNormal;
            }
        }

        protected override string BorderColorString
        {
            get
            {
                return Colors.BasicButtonBorderLine;
            }
        }
    }

    [Register("BasicImageWithTextButtonCell")]
    public class BasicImageWithTextButtonCell : NSButtonCell
    {
        public BasicImageWithTextButtonCell() : base()
        {
        }

        public BasicImageWithTextButtonCell(IntPtr handle) : base(handle)
        {
        }


        /// <summary>
        /// The image goes at a fixed 20 from the left and 9 from the bottom, whatever the bounds;
        /// only the image's own size is used.
        /// </summary>
        public override CGRect ImageRectForBounds(CGRect theRect)
        {
            // Image position with specifying margin is not work for some reason so we specify the position here by brute force.

            // Image location should be 20px from left and 9px from bottom because of Design specification.
            return new CGRect(20, 9, Image.Size.Width, Image.Size.Height);
        }
    }
}
