// Norvirex.Imaging for this platform: draws the fax header line with a system font (SixLabors.Fonts gives the glyph outlines).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using SixLabors.Fonts;

namespace Norvirex.Imaging
{
    /// <summary>
    /// Black text on white, as 8-bit grey pixels: glyph outlines are flattened to polygons and filled by the non-zero rule.
    /// </summary>
    internal static class BrFaxHeaderText
    {
        private static readonly string[] PreferredFamilies = { "DejaVu Sans", "Liberation Sans", "Arial", "Helvetica" };

        private static readonly Lazy<FontFamily?> Family = new Lazy<FontFamily?>(() =>
        {
            foreach (var name in PreferredFamilies)
            {
                if (SystemFonts.TryGet(name, out var family))
                {
                    return family;
                }
            }

            var any = SystemFonts.Families.ToList();
            return any.Count > 0 ? any[0] : (FontFamily?)null;
        });

        /// <summary>
        /// The header band width x height with the date and sender address on the left, the sender name centred and the
        /// page on the right; a blank band when the machine has no font.
        /// </summary>
        internal static BrPixels Draw(int width, int height, float textHeightPx, float scaleY, string left, string center, string right)
        {
            var gray = Enumerable.Repeat((byte)255, width * height).ToArray();
            var family = Family.Value;
            if (family.HasValue && textHeightPx > 1)
            {
                var font = family.Value.CreateFont(textHeightPx * 0.8f);
                var options = new TextOptions(font) { Dpi = 72 };
                float Width(string s) => string.IsNullOrEmpty(s) ? 0 : TextMeasurer.MeasureSize(s, options).Width;
                Fill(gray, width, height, Outline(left, font, 0, scaleY));
                Fill(gray, width, height, Outline(center, font, (width - Width(center)) / 2, scaleY));
                Fill(gray, width, height, Outline(right, font, width - Width(right), scaleY));
            }

            return new BrPixels(gray, width, height, width, BrPixels.BrColorFormat.Gray8);
        }

        private static List<List<Vector2>> Outline(string text, Font font, float x, float scaleY)
        {
            var collector = new PolygonCollector(scaleY);
            if (!string.IsNullOrEmpty(text))
            {
                TextRenderer.RenderTextTo(collector, text, new TextOptions(font) { Dpi = 72, Origin = new Vector2(x, 0) });
            }

            return collector.Polygons;
        }

        private static void Fill(byte[] gray, int width, int height, List<List<Vector2>> polygons)
        {
            var edges = polygons.SelectMany(p => p.Select((a, i) => (A: a, B: p[(i + 1) % p.Count]))).Where(e => e.A.Y != e.B.Y).ToList();
            var crossings = new List<(float X, int Dir)>();
            for (int y = 0; y < height; y++)
            {
                float cy = y + 0.5f;
                crossings.Clear();
                foreach (var (a, b) in edges)
                {
                    if ((a.Y <= cy && b.Y > cy) || (b.Y <= cy && a.Y > cy))
                    {
                        crossings.Add((a.X + ((cy - a.Y) / (b.Y - a.Y) * (b.X - a.X)), b.Y > a.Y ? 1 : -1));
                    }
                }

                crossings.Sort((p, q) => p.X.CompareTo(q.X));
                int winding = 0;
                for (int i = 0; i < crossings.Count - 1; i++)
                {
                    winding += crossings[i].Dir;
                    if (winding == 0)
                    {
                        continue;
                    }

                    int x0 = Math.Max(0, (int)Math.Round(crossings[i].X));
                    int x1 = Math.Min(width, (int)Math.Round(crossings[i + 1].X));
                    for (int x = x0; x < x1; x++)
                    {
                        gray[(y * width) + x] = 0;
                    }
                }
            }
        }

        private class PolygonCollector : IGlyphRenderer
        {
            private const int CurveSteps = 8;
            private readonly float _scaleY;
            private List<Vector2> _current;
            private Vector2 _last;

            public PolygonCollector(float scaleY)
            {
                _scaleY = scaleY;
            }

            public List<List<Vector2>> Polygons { get; } = new List<List<Vector2>>();

            private Vector2 Map(Vector2 p) => new Vector2(p.X, p.Y * _scaleY);

            public void BeginText(in FontRectangle bounds)
            {
            }

            public bool BeginGlyph(in FontRectangle bounds, in GlyphRendererParameters parameters) => true;

            public void BeginFigure()
            {
                _current = new List<Vector2>();
                Polygons.Add(_current);
            }

            public void MoveTo(Vector2 point)
            {
                if (_current == null || _current.Count > 0)
                {
                    BeginFigure();
                }

                _last = point;
                _current.Add(Map(point));
            }

            public void LineTo(Vector2 point)
            {
                _last = point;
                _current.Add(Map(point));
            }

            public void QuadraticBezierTo(Vector2 secondControlPoint, Vector2 point)
            {
                var start = _last;
                for (int i = 1; i <= CurveSteps; i++)
                {
                    float t = (float)i / CurveSteps, u = 1 - t;
                    _current.Add(Map((u * u * start) + (2 * u * t * secondControlPoint) + (t * t * point)));
                }

                _last = point;
            }

            public void CubicBezierTo(Vector2 secondControlPoint, Vector2 thirdControlPoint, Vector2 point)
            {
                var start = _last;
                for (int i = 1; i <= CurveSteps; i++)
                {
                    float t = (float)i / CurveSteps, u = 1 - t;
                    _current.Add(Map((u * u * u * start) + (3 * u * u * t * secondControlPoint) + (3 * u * t * t * thirdControlPoint) + (t * t * t * point)));
                }

                _last = point;
            }

            public void EndFigure()
            {
            }

            public void EndGlyph()
            {
            }

            public void EndText()
            {
            }

            public TextDecorations EnabledDecorations() => TextDecorations.None;

            public void SetDecoration(TextDecorations textDecorations, Vector2 start, Vector2 end, float thickness)
            {
            }
        }
    }
}
