// Norvirex.Imaging page composer (written from 007's calls): lays the images of one sheet out on the paper.
using System;
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.Device;
using Norvirex.Common.Device;
using Norvirex.DataBuilder;
using Norvirex.IO;

namespace Norvirex.Imaging
{
    /// <summary>
    /// What a sheet looks like: paper, margins, layout, scaling and output resolution.
    /// </summary>
    public class BrPageImageParams
    {
        public FenveNiaParameters Parameters { get; }
        public FenveNiaerModelType PrinterType { get; }

        public BrPageImageParams(FenveNiaParameters parameters, BrDeviceSpec spec)
        {
            // Parameters is checked here, so the rest of the class reads it without null checks. A
            // missing spec or printer spec falls back to the unknown model type, which
            // CreatePrintableImage then uses to look up the margin.
            Parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
            PrinterType = spec?.PrinterSpec?.PrinterType ?? FenveNiaerModelType.FenveNiaerModelTypeUnknown;
        }

        /// <summary>
        /// Output pixels per inch.
        /// </summary>
        public int Dpi => Math.Max(1, Parameters.resolution?.XDpi ?? 300);
    }

    public class BrPageImageCreator
    {
        private readonly IBrImageFactory _factory;

        /// <summary>
        /// Uses the image factory of the current environment, so every image this creator makes
        /// comes from that factory.
        /// </summary>
        public BrPageImageCreator() : this(Norvirex.Environment.Current.ImageFactory)
        {
        }

        public BrPageImageCreator(IBrImageFactory factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// Draws the images of one sheet (up to the layout's count) onto white paper at the output resolution.
        /// An Auto outputOrientation is settled by the first image's shape and handed back. When keepOrientation
        /// is false a landscape sheet is turned a quarter to the portrait paper the engine feeds; needPageReverse
        /// turns it half. textAlignmentDegree tells (as a RotateDegree value) how far the content's top was turned.
        /// inputScale converts input image pixels to output pixels where images keep their size (no scaling,
        /// custom scaling).
        /// </summary>
        public IBrImage CreatePrintableImage(List<IBrFileInfo> images, BrPageImageParams pageParams, out int textAlignmentDegree, ref FenveNiaOrientation outputOrientation, bool keepOrientation, bool needPageReverse, bool fillBackground, double inputScale)
        {
            // A null or empty list throws before any image is loaded, so loaded[0] below always
            // exists.
            if (images == null || images.Count == 0)
            {
                throw new ArgumentException("No image for the page.");
            }

            var p = pageParams.Parameters;
            // An unknown paper size throws here, before any image is loaded.
            var paper = BrDeviceMasterData.BrPaper.PaperSizes.TryGetValue(p.paperSize, out var found)
                ? found
                : throw new ArgumentException("Not supported media size.");
            int dpi = pageParams.Dpi;
            double marginInch = BrDeviceMasterData.BrPaper.GetMarginInch(pageParams.PrinterType, p.margin);

            // Each loaded image is added here so the finally block disposes it, even when a later
            // load or draw throws. The returned page is never in this list.
            var loaded = new List<IBrImage>();
            try
            {
                foreach (var file in images)
                {
                    loaded.Add(_factory.CreateImageObject(file));
                }

                // Auto is settled from the first image only. Wider than tall gives Landscape;
                // taller or square gives Portrait. The ref parameter passes this choice back to
                // the caller.
                if (outputOrientation == FenveNiaOrientation.FenveNiaOrientationAutoPortraitLandscape)
                {
                    outputOrientation = loaded[0].Width > loaded[0].Height ? FenveNiaOrientation.FenveNiaOrientationLandscape : FenveNiaOrientation.FenveNiaOrientationPortrait;
                }

                bool landscape = outputOrientation == FenveNiaOrientation.FenveNiaOrientationLandscape;
                // The paper size divided by 25.4 and multiplied by dpi gives pixels. For example,
                // 210 at 300 dpi gives 2480.3, which rounds to 2480.
                int portraitW = (int)Math.Round(paper.Width / 25.4 * dpi);
                int portraitH = (int)Math.Round(paper.Height / 25.4 * dpi);
                // Landscape swaps the portrait sizes, so the sheet is first drawn the way the
                // reader sees it.
                int pageW = landscape ? portraitH : portraitW;
                int pageH = landscape ? portraitW : portraitH;
                // For example, a margin of 0.25 inch at 300 dpi is 75 px. It is taken off every
                // side, so the cell area is pageW - 150 by pageH - 150.
                int margin = (int)Math.Round(marginInch * dpi);

                IBrImage page = _factory.CreateWhiteImageObject(pageW, pageH);
                var cells = LayoutCells((int)p.layout, p.layoutDirection, margin, margin, pageW - 2 * margin, pageH - 2 * margin);
                // Images beyond the cell count are loaded but never drawn. If there are fewer
                // images than cells, the remaining cells stay white.
                for (int i = 0; i < loaded.Count && i < cells.Count; i++)
                {
                    DrawInCell(page, loaded[i], cells[i], p, inputScale);
                }

                // The turns add up and then wrap. For example, a landscape sheet with
                // keepOrientation false and needPageReverse true gives 90 + 180 = 270.
                int turn = 0;
                if (landscape && !keepOrientation)
                {
                    turn += 90;
                }

                if (needPageReverse)
                {
                    turn += 180;
                }

                turn %= 360;
                if (turn != 0)
                {
                    // The page is not in the loaded list, so it is disposed here once the turned
                    // copy replaces it.
                    var turned = Rotate(page, turn);
                    page.Dispose();
                    page = turned;
                }

                // turn can only be 0, 90, 180 or 270 here, so every case maps onto a RotateDegree
                // value.
                textAlignmentDegree = (int)(turn == 90 ? RotateDegree.Degree90 : turn == 180 ? RotateDegree.Degree180 : turn == 270 ? RotateDegree.Degree270 : RotateDegree.Degree0);
                return page;
            }
            finally
            {
                foreach (var image in loaded)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Cells of the N-in-1 grid in reading order of the layout direction: 2 images share the long side,
        /// 4, 9 and 16 form square grids.
        /// </summary>
        internal static List<BrRectangle> LayoutCells(int count, FenveNiaLayoutDirection direction, double x, double y, double w, double h)
        {
            int cols, rows;
            switch (count)
            {
                // With two images, the cells sit side by side when the area is wider than tall and
                // are stacked otherwise, so a square area stacks them. Any count not listed,
                // including 1, gives one cell covering the whole area.
                case 2: cols = w > h ? 2 : 1; rows = w > h ? 1 : 2; break;
                case 4: cols = rows = 2; break;
                case 9: cols = rows = 3; break;
                case 16: cols = rows = 4; break;
                default: cols = rows = 1; break;
            }

            // columnFirst fills each column top to bottom before moving on. fromRight mirrors the
            // column index, so filling starts from the right side.
            bool columnFirst = direction == FenveNiaLayoutDirection.FenveNiaLayoutDirection_BottomTheRight || direction == FenveNiaLayoutDirection.FenveNiaLayoutDirection_BottomThenLeft;
            bool fromRight = direction == FenveNiaLayoutDirection.FenveNiaLayoutDirection_LeftThenBottom || direction == FenveNiaLayoutDirection.FenveNiaLayoutDirection_BottomThenLeft;
            double cw = w / cols, ch = h / rows;
            var cells = new List<BrRectangle>();
            for (int n = 0; n < cols * rows; n++)
            {
                // For example, with 4 cells and BottomThenLeft: n=1 gives col 0, row 1, which is
                // mirrored to col 1 (the right column, bottom). n=2 gives col 1, row 0, which is
                // mirrored to col 0.
                int col = columnFirst ? n / rows : n % cols;
                int row = columnFirst ? n % rows : n / cols;
                if (fromRight)
                {
                    col = cols - 1 - col;
                }

                cells.Add(new BrRectangle(x + col * cw, y + row * ch, cw, ch));
            }

            return cells;
        }

        private static void DrawInCell(IBrImage page, IBrImage image, BrRectangle cell, FenveNiaParameters p, double inputScale)
        {
            int iw = image.Width, ih = image.Height;
            // An image gets a quarter turn only when orientation is Auto, the image and cell
            // shapes differ, and the image is not square. w and h then swap, so the scaling below
            // is worked out for the turned shape.
            bool turn = p.orientation == FenveNiaOrientation.FenveNiaOrientationAutoPortraitLandscape && (iw > ih) != (cell.Width > cell.Height) && iw != ih;
            // The shift by the image height is the same shift Rotate uses for 90 degrees with an
            // image of that height.
            var m = turn ? BrAffineMatrix.Rotation(90).Concat(BrAffineMatrix.Translation(ih, 0)) : new BrAffineMatrix();
            double w = turn ? ih : iw, h = turn ? iw : ih;

            double sx, sy;
            switch (p.scale)
            {
                // For example, a 1000x500 image in an 800x800 cell gives these results.
                // ClipAndExpand stretches it to 800x800. UniformExpand takes the smaller ratio,
                // 0.8, giving 800x400. UniformExpandAndTruncate takes the larger ratio, 1.6,
                // giving 1600x800, and the cell passed to DrawTransformedImage bounds the
                // overflow.
                case FenveNiaScale.FenveNiaScaleClipAndExpand:
                    sx = cell.Width / w; sy = cell.Height / h;
                    break;
                case FenveNiaScale.FenveNiaScaleUniformExpand:
                    sx = sy = Math.Min(cell.Width / w, cell.Height / h);
                    break;
                case FenveNiaScale.FenveNiaScaleUniformExpandAndTruncate:
                    sx = sy = Math.Max(cell.Width / w, cell.Height / h);
                    break;
                case FenveNiaScale.FenveNiaScaleCustomScaling:
                    sx = inputScale * (p.customScaling?.XScaling ?? 1);
                    sy = inputScale * (p.customScaling?.YScaling ?? 1);
                    break;
                // The other scale modes, including no scaling, keep the image size and only
                // convert input pixels to output pixels by inputScale.
                default:
                    sx = sy = inputScale;
                    break;
            }

            double dw = w * sx, dh = h * sy;
            double ox, oy;
            // NoScalingAtOrigin pins the image's top-left corner to the cell. Custom scaling
            // places the image by its alignments, and any value other than Left/Right or
            // Top/Bottom centres it. All other modes centre the image. An image larger than its
            // cell gets a negative offset.
            if (p.scale == FenveNiaScale.FenveNiaScaleNoScalingAtOrigin)
            {
                ox = cell.X; oy = cell.Y;
            }
            else if (p.scale == FenveNiaScale.FenveNiaScaleCustomScaling && p.customScaling != null)
            {
                var h0 = p.customScaling.HAlign;
                var v0 = p.customScaling.VAlign;
                ox = h0 == BrHorizontalAlignment.Left ? cell.X : h0 == BrHorizontalAlignment.Right ? cell.X + cell.Width - dw : cell.X + (cell.Width - dw) / 2;
                oy = v0 == BrVerticalAlignment.Top ? cell.Y : v0 == BrVerticalAlignment.Bottom ? cell.Y + cell.Height - dh : cell.Y + (cell.Height - dh) / 2;
            }
            else
            {
                ox = cell.X + (cell.Width - dw) / 2;
                oy = cell.Y + (cell.Height - dh) / 2;
            }

            // The steps are applied in order: quarter turn first, then scale, then placement. The
            // offsets ox and oy are already in output pixels, so they come after the scale.
            m = m.Concat(BrAffineMatrix.Scale(sx, sy)).Concat(BrAffineMatrix.Translation(ox, oy));
            page.DrawTransformedImage(image, m, cell);
        }

        /// <summary>
        /// Turns the image clockwise by 90, 180 or 270 degrees in place.
        /// </summary>
        public void RotateImage(IBrImage image, int degree)
        {
            // Any integer is brought into the 0 to 359 range. For example, -90 becomes 270 and 450
            // becomes 90.
            degree = ((degree % 360) + 360) % 360;
            if (degree == 0)
            {
                return;
            }

            // The temporary turned image is disposed after Replace.
            using (var turned = Rotate(image, degree))
            {
                image.Replace(turned);
            }
        }

        /// <summary>
        /// Straightens a skewed document in place: corners are its left-top, right-top and left-bottom points;
        /// the result is the document cut out upright, as wide as its top edge and as high as its left edge.
        /// </summary>
        public void DeskewImage(IBrImage image, BrPoint[] corners)
        {
            if (corners == null || corners.Length < 3)
            {
                throw new ArgumentException("Three corners are needed.");
            }

            // u is the top edge and v is the left edge. For example, corners (10,10), (110,10) and
            // (10,210) give width 100, height 200, cos 1 and sin 0.
            double ux = corners[1].X - corners[0].X, uy = corners[1].Y - corners[0].Y;
            double vx = corners[2].X - corners[0].X, vy = corners[2].Y - corners[0].Y;
            double width = Math.Sqrt(ux * ux + uy * uy), height = Math.Sqrt(vx * vx + vy * vy);
            // An edge shorter than one pixel leaves the image unchanged.
            if (width < 1 || height < 1)
            {
                return;
            }

            // maps the document's unit axes onto the output axes: source -> (x', y') = rotate by -angle about left-top
            double cos = ux / width, sin = uy / width;
            // Only the top edge sets the angle. The output height is simply the length of the left
            // edge.
            var m = BrAffineMatrix.Translation(-corners[0].X, -corners[0].Y)
                .Concat(new BrAffineMatrix(cos, -sin, sin, cos, 0, 0));
            using (var upright = _factory.CreateWhiteImageObject((int)Math.Round(width), (int)Math.Round(height)))
            {
                upright.DrawTransformedImage(image, m);
                image.Replace(upright);
            }
        }

        private IBrImage Rotate(IBrImage page, int degree)
        {
            // A quarter turn swaps width and height, so a 2480x3508 page becomes a 3508x2480
            // canvas.
            int w = page.Width, h = page.Height;
            bool quarter = degree == 90 || degree == 270;
            var turned = _factory.CreateWhiteImageObject(quarter ? h : w, quarter ? w : h);
            BrAffineMatrix t;
            switch (degree)
            {
                // Each angle has its own shift to pair with the rotation: (h,0) for 90, (w,h) for
                // 180, and (0,w) for 270.
                case 90: t = BrAffineMatrix.Translation(h, 0); break;
                case 180: t = BrAffineMatrix.Translation(w, h); break;
                default: t = BrAffineMatrix.Translation(0, w); break;
            }

            turned.DrawTransformedImage(page, BrAffineMatrix.Rotation(degree).Concat(t));
            return turned;
        }
    }
}
