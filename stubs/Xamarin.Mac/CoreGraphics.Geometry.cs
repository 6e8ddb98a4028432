// Stands in for Xamarin.Mac's CoreGraphics geometry (CGRect, CGPoint, CGSize, CGAffineTransform): plain values.
using System;
using System.Runtime.InteropServices;

namespace CoreGraphics
{
    public struct CGPoint : IEquatable<CGPoint>
    {
        public NFloat X { get; set; }
        public NFloat Y { get; set; }

        public CGPoint(NFloat x, NFloat y) { X = x; Y = y; }
        public CGPoint(double x, double y) { X = (NFloat)x; Y = (NFloat)y; }

        public static readonly CGPoint Empty;
        public bool IsEmpty => X == 0 && Y == 0;

        public static bool operator ==(CGPoint l, CGPoint r) => l.Equals(r);
        public static bool operator !=(CGPoint l, CGPoint r) => !l.Equals(r);
        public bool Equals(CGPoint other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is CGPoint p && Equals(p);
        public override int GetHashCode() => HashCode.Combine(X, Y);
        public override string ToString() => $"{{X={X}, Y={Y}}}";
    }

    public struct CGSize : IEquatable<CGSize>
    {
        public NFloat Width { get; set; }
        public NFloat Height { get; set; }

        public CGSize(NFloat width, NFloat height) { Width = width; Height = height; }
        public CGSize(double width, double height) { Width = (NFloat)width; Height = (NFloat)height; }

        public static readonly CGSize Empty;
        public bool IsEmpty => Width == 0 && Height == 0;

        public static bool operator ==(CGSize l, CGSize r) => l.Equals(r);
        public static bool operator !=(CGSize l, CGSize r) => !l.Equals(r);
        public bool Equals(CGSize other) => Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => obj is CGSize s && Equals(s);
        public override int GetHashCode() => HashCode.Combine(Width, Height);
        public override string ToString() => $"{{Width={Width}, Height={Height}}}";
    }

    public struct CGRect : IEquatable<CGRect>
    {
        public NFloat X { get; set; }
        public NFloat Y { get; set; }
        public NFloat Width { get; set; }
        public NFloat Height { get; set; }

        public CGRect(NFloat x, NFloat y, NFloat width, NFloat height) { X = x; Y = y; Width = width; Height = height; }
        public CGRect(double x, double y, double width, double height) : this((NFloat)x, (NFloat)y, (NFloat)width, (NFloat)height) { }
        public CGRect(CGPoint location, CGSize size) : this(location.X, location.Y, size.Width, size.Height) { }

        public static readonly CGRect Empty;
        public bool IsEmpty => Width <= 0 || Height <= 0;

        public CGPoint Location
        {
            get => new CGPoint(X, Y);
            set { X = value.X; Y = value.Y; }
        }
        public CGSize Size
        {
            get => new CGSize(Width, Height);
            set { Width = value.Width; Height = value.Height; }
        }
        public NFloat Left => X;
        public NFloat Top => Y;
        public NFloat Right => X + Width;
        public NFloat Bottom => Y + Height;

        public NFloat GetMinX() => X;
        public NFloat GetMinY() => Y;
        public NFloat GetMidX() => X + Width / 2;
        public NFloat GetMidY() => Y + Height / 2;
        public NFloat GetMaxX() => X + Width;
        public NFloat GetMaxY() => Y + Height;

        public bool Contains(CGPoint p) => p.X >= X && p.X < X + Width && p.Y >= Y && p.Y < Y + Height;
        public bool IntersectsWith(CGRect r) => r.X < X + Width && X < r.X + r.Width && r.Y < Y + Height && Y < r.Y + r.Height;
        public CGRect Inset(NFloat dx, NFloat dy) => new CGRect(X + dx, Y + dy, Width - 2 * dx, Height - 2 * dy);
        public void Offset(NFloat dx, NFloat dy) { X += dx; Y += dy; }
        public static CGRect FromLTRB(NFloat left, NFloat top, NFloat right, NFloat bottom) => new CGRect(left, top, right - left, bottom - top);

        public static bool operator ==(CGRect l, CGRect r) => l.Equals(r);
        public static bool operator !=(CGRect l, CGRect r) => !l.Equals(r);
        public bool Equals(CGRect other) => X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => obj is CGRect r && Equals(r);
        public override int GetHashCode() => HashCode.Combine(X, Y, Width, Height);
        public override string ToString() => $"{{X={X},Y={Y},Width={Width},Height={Height}}}";
    }

    public struct CGAffineTransform
    {
        public NFloat A, B, C, D, Tx, Ty;

        public CGAffineTransform(NFloat a, NFloat b, NFloat c, NFloat d, NFloat tx, NFloat ty) { A = a; B = b; C = c; D = d; Tx = tx; Ty = ty; }

        public static CGAffineTransform MakeIdentity() => new CGAffineTransform(1, 0, 0, 1, 0, 0);
        public static CGAffineTransform MakeTranslation(NFloat tx, NFloat ty) => new CGAffineTransform(1, 0, 0, 1, tx, ty);
        public static CGAffineTransform MakeScale(NFloat sx, NFloat sy) => new CGAffineTransform(sx, 0, 0, sy, 0, 0);
        public static CGAffineTransform MakeRotation(NFloat angle)
        {
            var cos = NFloat.Cos(angle);
            var sin = NFloat.Sin(angle);
            return new CGAffineTransform(cos, sin, -sin, cos, 0, 0);
        }
        public static CGAffineTransform Multiply(CGAffineTransform a, CGAffineTransform b) =>
            new CGAffineTransform(a.A * b.A + a.B * b.C, a.A * b.B + a.B * b.D, a.C * b.A + a.D * b.C, a.C * b.B + a.D * b.D,
                a.Tx * b.A + a.Ty * b.C + b.Tx, a.Tx * b.B + a.Ty * b.D + b.Ty);

        public void Translate(NFloat tx, NFloat ty) => this = Multiply(MakeTranslation(tx, ty), this);
        public void Scale(NFloat sx, NFloat sy) => this = Multiply(MakeScale(sx, sy), this);
        public void Rotate(NFloat angle) => this = Multiply(MakeRotation(angle), this);
        public void Multiply(CGAffineTransform b) => this = Multiply(this, b);
        public CGSize TransformSize(CGSize size) => new CGSize(A * size.Width + C * size.Height, B * size.Width + D * size.Height);
        public CGPoint TransformPoint(CGPoint p) => new CGPoint(A * p.X + C * p.Y + Tx, B * p.X + D * p.Y + Ty);

        /// <summary>
        /// A transform whose determinant is zero yields infinite or NaN entries here; CoreGraphics
        /// returns such a transform unchanged.
        /// </summary>
        public CGAffineTransform Invert()
        {
            var det = A * D - B * C;
            return new CGAffineTransform(D / det, -B / det, -C / det, A / det, (C * Ty - D * Tx) / det, (B * Tx - A * Ty) / det);
        }
    }
}
