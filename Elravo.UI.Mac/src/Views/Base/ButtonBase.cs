/*
 * Provides an abstract layer-backed NSButton whose background and optional border colors come from
 * color strings supplied by subclasses and converted through ColorUtil. UpdateLayer picks the
 * background from the clicked, normal and disabled colors. The Enabled setter and
 * ViewDidMoveToWindow apply the border width and color, and MouseExited puts back the normal
 * background on an enabled button. The disabled colors are derived from the normal and border
 * colors by scaling their alpha, and each is built once and kept in a field.
 */
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Base
{
    /// <summary>
    /// ボタンのベースクラスです
    /// </summary>
    public abstract class ButtonBase : NSButton
    {
        protected abstract string NormalColorString { get; }
        protected abstract string ClickedColorString { get; }
        protected abstract string BorderColorString { get; }
        protected abstract bool WithBorder { get; }
        static readonly float CornerRadius = 4.0f;
        static readonly float BorderWidth = 1.0f;
        /// <summary>
        /// Used for both the disabled background and the disabled border.
        /// </summary>
        static readonly float DisabledBorderAlphaRatio = 0.3f;
        /// <summary>
        /// Filled lazily on first read and never rebuilt, so they keep whatever NormalColorString
        /// and BorderColorString returned at that moment.
        /// </summary>
        CGColor disableColor;
        CGColor borderColorOnDisabled;

        public ButtonBase() : base()
        {
            Initialize();
        }

        public ButtonBase(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        void Initialize()
        {
            // Makes the button layer-backed so Layer can carry the background, border and corner
            // radius set elsewhere in this class.
            WantsLayer = true;
        }

        CGColor NormalColor
        {
            get
            {
                // Converted again on every read, unlike the cached disabled colors.
                return ConvertStringToColor(NormalColorString);
            }
        }

        CGColor ClickedColor
        {
            get
            {
                return ConvertStringToColor(ClickedColorString);
            }
        }

        CGColor DisableColor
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

        CGColor BorderColor
        {
            get
            {
                return ConvertStringToColor(BorderColorString);
            }
        }

        CGColor BorderColorOnDisabled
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

        CGColor ConvertStringToColor(string colorString)
        {
            return ColorUtil.ConvertNSColorFromString(colorString).CGColor;
        }

        CGColor CreateDisabledColor(CGColor baseColor)
        {
            var baseNSColor = NSColor.FromCGColor(baseColor);
            // Keeps the RGB components and multiplies alpha by DisabledBorderAlphaRatio: an opaque
            // color (alpha 1.0) becomes 0.3, and alpha 0.5 becomes 0.15.
            return new CGColor(
                baseNSColor.RedComponent,
                baseNSColor.GreenComponent,
                baseNSColor.BlueComponent,
                baseNSColor.AlphaComponent * DisabledBorderAlphaRatio);
        }

        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                // The border is refreshed after base.Enabled changes, so SetBorderIfNeed reads the
                // new state.
                SetBorderIfNeed();
                // Only the disabled case sets the background here; the enabled background comes
                // from UpdateLayer or MouseExited.
                if (!value)
                {
                    if (Layer == null)
                    {
                        return;
                    }

                    Layer.BackgroundColor = DisableColor;
                }
            }
        }

        void SetBorderIfNeed()
        {
            // Subclasses without a border get no border width or color at all, in any state.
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
                return;
            }

            Layer.BorderColor = BorderColorOnDisabled;
        }

        public override void ViewDidMoveToWindow()
        {
            base.ViewDidMoveToWindow();
            // Corner radius and border are applied once the view has been placed in a window.
            Layer.CornerRadius = CornerRadius;
            SetBorderIfNeed();
        }

        public override void MouseExited(NSEvent theEvent)
        {
            base.MouseExited(theEvent);

            // enabledでない場合は、MouseExitedが発生した場合でも色を戻しません。
            if (!Enabled)
            {
                return;
            }

            // Restores the normal color after the pointer leaves, replacing any clicked color
            // still on the layer.
            Layer.BackgroundColor = NormalColor;
        }

        public override void UpdateLayer()
        {
            // Priority order: a highlighted (pressed) cell shows ClickedColor whatever its enabled
            // state, then NormalColor when enabled, else the alpha-reduced DisableColor.
            if (Cell.Highlighted)
            {
                Layer.BackgroundColor = ClickedColor;
                return;
            }

            if (Enabled)
            {
                Layer.BackgroundColor = NormalColor;
                return;
            }

            Layer.BackgroundColor = DisableColor;
        }
    }
}
