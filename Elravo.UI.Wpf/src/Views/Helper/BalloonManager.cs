/*
 * Builds the outline of a speech-balloon popup as a WPF path markup string: a rounded rectangle
 * body joined with a triangular pointer. GetPopupPathData clamps the pointer position and picks an
 * up or down triangle. It then shifts the body and the triangle into place with translate
 * transforms, unions them and serializes the result. The corner radius, triangle size and shadow
 * inset are fixed in the constructor and shared by every geometry helper. GetBaseBody is a
 * separate entry point that serializes a plain four-sided outline.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Elravo.UI.Wpf.Views.Helper
{
    public class BalloonManager
    {
        private double cornerRadius;
        private double shadow;
        private double triangleHeight;
        private double triangleBaseWidth;
        /// <summary>
        /// Horizontal inset applied to both sides of the balloon body in GetPopupBody and to the
        /// left edge in GetBaseBody.
        /// </summary>
        public static readonly double ShadowSize = 10;

        public BalloonManager()
        {
            cornerRadius = 6;
            triangleHeight = 13;
            triangleBaseWidth = 30;
            shadow = ShadowSize;
        }

        /// <summary>
        /// With Up, the triangle sits at y 0 and the body is pushed down by the triangle height
        /// (13), so the pointer rises above the body. Otherwise the body starts at y 0 and the
        /// triangle hangs below it at y = height. Both pieces are shifted right by horizontalOffset
        /// and down by strokeShickness.
        /// </summary>
        public string GetPopupPathData(double width, double height, TriangleDirection triangleDirection, double triangleHorizonPoint, double strokeShickness, double horizontalOffset)
        {
            // Turns the requested pointer position into the triangle's left x; see
            // AdjustTriangleHorizonPoint.
            triangleHorizonPoint = AdjustTriangleHorizonPoint(triangleHorizonPoint, width);
            var popupPosY = 0.0;
            var trianglePosY = 0.0;
            PathGeometry triangle;
            if (triangleDirection is TriangleDirection.Up)
            {
                triangle = GetUpTriangle();
                popupPosY = triangleHeight;
            }
            else
            {
                triangle = GetDownTriangle();
                trianglePosY = height;
            }

            var popup = GetPopupBody(width, height);
            var popupTransform = new TranslateTransform(horizontalOffset, popupPosY + strokeShickness);
            popup.Transform = popupTransform;

            var triangleTransform = new TranslateTransform(triangleHorizonPoint + horizontalOffset, trianglePosY + strokeShickness);
            triangle.Transform = triangleTransform;

            // Union merges the two shapes into one outline, and ToString on the resulting geometry
            // yields the path mini-language string that callers can use as path data.
            var popupPathData = Geometry.Combine(popup, triangle, GeometryCombineMode.Union, null);
            var path = new Path() { Data = popupPathData };
            return path.Data.ToString();
        }

        /// <summary>
        /// Clamps the point to the range cornerRadius to width - cornerRadius - triangleBaseWidth,
        /// then subtracts half the base width so the result is the triangle's left edge. Example
        /// with width 200: the range is 6 to 164, so 100 gives 85, 3 is raised to 6 and gives -9,
        /// and 180 is lowered to 164 and gives 149. Below width 42 the upper bound drops under the
        /// lower one, and the second check wins.
        /// </summary>
        private double AdjustTriangleHorizonPoint(double triangleHorizonPoint, double width)
        {
            if (triangleHorizonPoint < cornerRadius)
            {
                triangleHorizonPoint = cornerRadius;
            }
            if (triangleHorizonPoint > (width - cornerRadius - triangleBaseWidth))
            {
                triangleHorizonPoint = width - cornerRadius - triangleBaseWidth;
            }
            return triangleHorizonPoint - (triangleBaseWidth / 2.0);
        }
        /// <summary>
        /// Traces a rectangle clockwise from its left side, from x = shadow to x = width - shadow
        /// and from y 0 to height. Each corner is rounded by a quadratic Bezier whose control point
        /// is the square corner itself. For width 200 and height 80 the body spans x 10 to 190 and
        /// y 0 to 80.
        /// </summary>
        private PathGeometry GetPopupBody(double width, double height)
        {
            var arc1 = new QuadraticBezierSegment(new Point(shadow, 0), new Point(shadow + cornerRadius, 0), true);
            var segment1 = new LineSegment(new Point(width - shadow - cornerRadius, 0), true);
            var arc2 = new QuadraticBezierSegment(new Point(width - shadow, 0), new Point(width - shadow, 0 + cornerRadius), true);
            var segment2 = new LineSegment(new Point(width - shadow, height - cornerRadius), true);
            var arc3 = new QuadraticBezierSegment(new Point(width - shadow, height), new Point(width - shadow - cornerRadius, height), true);
            var segment3 = new LineSegment(new Point(shadow + cornerRadius, height), true);
            var arc4 = new QuadraticBezierSegment(new Point(shadow, height), new Point(shadow, height - cornerRadius), true);
            var segment4 = new LineSegment(new Point(shadow, cornerRadius), true);
            var figure = new PathFigure();
            figure.StartPoint = new Point(shadow, cornerRadius);
            figure.Segments.Add(arc1);
            figure.Segments.Add(segment1);
            figure.Segments.Add(arc2);
            figure.Segments.Add(segment2);
            figure.Segments.Add(arc3);
            figure.Segments.Add(segment3);
            figure.Segments.Add(arc4);
            figure.Segments.Add(segment4);
            return new PathGeometry() { Figures = { figure } };
        }

        /// <summary>
        /// Serializes one figure through (shadow, cornerRadius), (width, 0), (width, height),
        /// (shadow, height) and (0, 0), with no transform and no triangle.
        /// </summary>
        public string GetBaseBody(double width, double height)
        {
            var segment1 = new LineSegment(new Point(width, 0), true);
            var segment2 = new LineSegment(new Point(width, height), true);
            var segment3 = new LineSegment(new Point(shadow, height), true);
            var segment4 = new LineSegment(new Point(0, 0), true);
            var figure = new PathFigure();
            figure.StartPoint = new Point(shadow, cornerRadius);
            figure.Segments.Add(segment1);
            figure.Segments.Add(segment2);
            figure.Segments.Add(segment3);
            figure.Segments.Add(segment4);
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            return new Path() { Data = geometry }.Data.ToString();
        }

        /// <summary>
        /// Base along y = triangleHeight from x 0 to triangleBaseWidth, apex at (15, 0), so the tip
        /// points up.
        /// </summary>
        private PathGeometry GetUpTriangle()
        {
            var segment1 = new LineSegment(new Point(triangleBaseWidth / 2.0, 0), true);
            var line2 = new LineSegment(new Point(triangleBaseWidth, triangleHeight), true);
            var line3 = new LineSegment(new Point(0, triangleHeight), true);
            var figure = new PathFigure();
            figure.StartPoint = new Point(0, triangleHeight);
            figure.Segments.Add(segment1);
            figure.Segments.Add(line2);
            figure.Segments.Add(line3);
            return new PathGeometry() { Figures = { figure } };
        }
        /// <summary>
        /// Base along y 0 from x 0 to 30, apex at (15, 13), so the tip points down.
        /// </summary>
        private PathGeometry GetDownTriangle()
        {
            var segment1 = new LineSegment(new Point(triangleBaseWidth, 0), true);
            var segment2 = new LineSegment(new Point(triangleBaseWidth / 2.0, triangleHeight), true);
            var segment3 = new LineSegment(new Point(0, 0), true);
            var figure = new PathFigure();
            figure.StartPoint = new Point(0, 0);
            figure.Segments.Add(segment1);
            figure.Segments.Add(segment2);
            figure.Segments.Add(segment3);
            return new PathGeometry() { Figures = { figure } };
        }

    }
}
