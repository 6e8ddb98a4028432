/*
 * Flat, layer-backed button that paints its background, border and disabled look on its layer,
 * using color strings that subclasses supply. The normal, clicked and border colors are resolved
 * through ColorUtil on each access; the two disabled colors are derived from them once, by scaling
 * alpha, and then cached. UpdateLayer picks the background from the cell's highlighted state and
 * Enabled, while the Enabled setter, MouseExited and ViewDidMoveToWindow also write background,
 * border or corner radius directly. Both constructors set WantsLayer so that there is a layer to
 * paint.
 */
using AppKit;
using CoreGraphics;
using Elravo.UI.Mac.Utils;
using System;

namespace Elravo.UI.Mac.Views.Base
{
    // This class use the following example code a lot.
    // http://stackoverflow.com/questions/6105956/flat-ui-design-creating-color-mixing-white-with-translucent-color
    public abstract class ButtonBase : NSButton
    {
        /// <summary>
        /// Corner radius in points, applied to the layer each time the view moves to a window.
        /// </summary>
        private static readonly float CornerRadius = 4.0f;
        private static readonly float BorderWidth = 1.0f;
        /// <summary>
        /// Alpha multiplier for both disabled colors, not only the border: a color with alpha 1.0
        /// becomes 0.3, and one with alpha 0.5 becomes 0.15.
        /// </summary>
        private static readonly float DisabledBorderAlphaRatio = 0.3f;

        /// <summary>
        /// Lazily built caches for DisableColor and BorderColorOnDisabled; once set they are not
        /// rebuilt, so a later change to the normal or border color string does not reach the
        /// disabled colors.
        /// </summary>
        private CGColor disableColor;
        private CGColor borderColorOnDisabled;

        /// <summary>
        /// ColorUtil turns these subclass strings into colors; WithBorder decides whether
        /// SetBorderIfNeed touches the layer border at all.
        /// </summary>
        protected abstract string NormalColorString { get; }
        protected abstract string ClickedColorString { get; }
        protected abstract string BorderColorString { get; }
        protected abstract bool WithBorder { get; }

        public ButtonBase() : base()
        {
            Initialize();
        }

        public ButtonBase(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        private void Initialize()
        {
            WantsLayer = true;
        }

        private CGColor NormalColor
        {
            get
            {
                return ConvertStringToColor(NormalColorString);
            }
        }

        private CGColor ClickedColor
        {
            get
            {
                return ConvertStringToColor(ClickedColorString);
            }
        }

        private CGColor DisableColor
        {
            get
            {
                if (disableColor == null)
                {
                    disableColor = CreateDisabledColor(NormalColor);
                }
                return disableColor;
            }
        }

        private CGColor BorderColor
        {
            get
            {
                return ConvertStringToColor(BorderColorString);
            }
        }

        private CGColor BorderColorOnDisabled
        {
            get
            {
                if (borderColorOnDisabled == null)
                {
                    borderColorOnDisabled = CreateDisabledColor(BorderColor);
                }
                return borderColorOnDisabled;
            }
        }

        private CGColor ConvertStringToColor(string colorString)
        {
            return ColorUtil.ConvertNSColorFromString(colorString).CGColor;
        }

        private CGColor CreateDisabledColor(CGColor baseColor)
        {
            var tmp = NSColor.FromCGColor(baseColor);
            return new CGColor(tmp.RedComponent, tmp.GreenComponent, tmp.BlueComponent, tmp.AlphaComponent * (nfloat)ButtonBase.DisabledBorderAlphaRatio);
        }

        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // Enabling only updates the border here; the background is left for UpdateLayer to
                // repaint.
                base.Enabled = value;
                SetBorderIfNeed();
                if (value == true)
                {
                    // Clicking case.
                    // When click event end, ViewDidMoveToWindow get called
                }
                else
                {
                    if (Layer == null)
                    {
                        return;
                    }
                    Layer.BackgroundColor = DisableColor;
                }
            }
        }

        /// <summary>
        /// Sets the border width and color only for subclasses that want a border and only once a
        /// layer exists; the color follows the current Enabled state.
        /// </summary>
        private void SetBorderIfNeed()
        {
            if (!WithBorder)
            {
                return;
            }

            if (Layer == null)
            {
                return;
            }
            Layer.BorderWidth = BorderWidth;

            if (Enabled)
            {
                Layer.BorderColor = BorderColor;
            }
            else
            {
                Layer.BorderColor = BorderColorOnDisabled;
            }
        }

        /// <summary>
        /// Corner radius and border are applied when the view joins a window, not in the
        /// constructors.
        /// </summary>
        public override void ViewDidMoveToWindow()
        {
            base.ViewDidMoveToWindow();

            Layer.CornerRadius = CornerRadius;
            SetBorderIfNeed();
        }


        /// <summary>
        /// Restores the normal background when the pointer leaves an enabled button; a disabled
        /// button keeps the disabled color.
        /// </summary>
        public override void MouseExited(NSEvent theEvent)
        {
            base.MouseExited(theEvent);
            if (!Enabled)
            {
                return;
            }

            Layer.BackgroundColor = NormalColor;
        }

        /// <summary>
        /// The cell's highlighted state takes precedence over Enabled: a pressed button shows
        /// ClickedColor, and an idle one shows NormalColor or DisableColor.
        /// </summary>
        public override void UpdateLayer()
        {
            if (Cell.Highlighted)
            {
                Layer.BackgroundColor = ClickedColor;
            }
            else
            {
                if (Enabled)
                {
                    Layer.BackgroundColor = NormalColor;
                }
                else
                {
                    Layer.BackgroundColor = DisableColor;
                }
            }
        }
    }
}
