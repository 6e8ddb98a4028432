// Stands in for Xamarin.Mac's CoreAnimation layers and animations: values only, no compositing.
using System;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;

namespace CoreAnimation
{
    public class CALayer : NSObject
    {
        public CGColor BackgroundColor { get; set; }
        public CGColor BorderColor { get; set; }
        public NFloat BorderWidth { get; set; }
        public NFloat CornerRadius { get; set; }
        public bool MasksToBounds { get; set; }
        public float Opacity { get; set; } = 1;
        /// <summary>
        /// Frame and Bounds are stored apart here; in Core Animation setting the frame also sets
        /// the bounds size.
        /// </summary>
        public CGRect Frame { get; set; }
        public CGRect Bounds { get; set; }
        public CGImage Contents { get; set; }
        public float ShadowOpacity { get; set; }
        public NFloat ShadowRadius { get; set; }
        public CGSize ShadowOffset { get; set; }
        public CGColor ShadowColor { get; set; }
    }

    public class CAAnimation : NSObject
    {
        public double Duration { get; set; }
        public NSObject Delegate { get; set; }
    }
}
