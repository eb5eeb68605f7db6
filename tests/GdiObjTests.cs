/*
 * Pixel tests for the GdiObj kinds: each test builds an object, checks what InitBounds, IsValid
 * and GetDesctript give, then renders it through Draw at an offset and samples single pixels.
 * Positive probes sit on the expected stroke; negative probes sit where a wrong result would have
 * drawn, such as the unshifted position. IsRed tolerates blended edge pixels, while IsWhite
 * demands exact white.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using PdfEditer;
using Xunit;

namespace PdfEditer.Tests
{
    public class GdiObjTests
    {
        /// <summary>
        /// Returns a new 120x80 white bitmap holding the object drawn at offset (x, y); the caller
        /// owns it.
        /// </summary>
        static Bitmap Draw(GdiObj obj, int x, int y, int flag = 0)
        {
            Bitmap page = new Bitmap(120, 80);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                obj.DrawTo(g, x, y, flag);
            }
            return page;
        }

        static bool IsRed(Color c)
        {
            return c.R > 200 && c.G < 60 && c.B < 60;
        }

        static bool IsWhite(Color c)
        {
            // ARGB values are compared because Color equality also compares names.
            return c.ToArgb() == Color.White.ToArgb();
        }

        [Fact]
        public void PenStroke_DropsAdjacentRepeats_KeepsRevisits_NeedsFourPoints_MovesAndDrawsAtOffset()
        {
            GdiPoint pen = new GdiPoint { Color = Color.Red, Thick = 3 };
            // The repeated (30,10) is adjacent and collapses to one point; the return to (10,10)
            // is not adjacent and stays.
            pen.Points.AddRange(new[] { new Point(10, 10), new Point(30, 10), new Point(30, 10), new Point(10, 10) });
            pen.InitBounds();
            Assert.Equal(3, pen.Points.Count);
            Assert.Equal(new Rectangle(10, 10, 21, 1), pen.Bounds);
            Assert.False(pen.IsValid());
            pen.Points.Add(new Point(30, 30));
            Assert.True(pen.IsValid());
            Assert.Contains("4", pen.GetDesctript());

            pen.OffSet(5, 5);
            Assert.Equal(new[] { new Point(15, 15), new Point(35, 15), new Point(15, 15), new Point(35, 35) }, pen.Points);
            // Drawn at x+10, the path is (25,15), (45,15), (25,15), (45,35). Both (35,15) and
            // (35,25) lie on it. (45,25) would only be hit if the revisit had been dropped, and
            // (25,25) only if the offset were ignored.
            Bitmap page = Draw(pen, 10, 0);
            Assert.True(IsRed(page.GetPixel(35, 15)));
            Assert.True(IsRed(page.GetPixel(35, 25)));
            Assert.True(IsWhite(page.GetPixel(45, 25)));
            Assert.True(IsWhite(page.GetPixel(25, 25)));
        }

        [Fact]
        public void BrushStroke_WidensBoundsByHalfThick_ValidFromOnePoint_DrawsSquaresAtOffset()
        {
            GdiPoint brush = new GdiPoint { PointType = GdiPointTypes.Brush, Thick = 5, Color = Color.Red };
            Assert.False(brush.IsValid());
            brush.Points.AddRange(new[] { new Point(20, 20), new Point(20, 20), new Point(40, 30) });
            brush.InitBounds();
            Assert.Equal(2, brush.Points.Count);
            // Half of Thick 5 is 2, so x 20..40 gives left 18 and width 21+4=25, and y 20..30
            // gives top 18 and height 11+4=15.
            Assert.Equal(new Rectangle(18, 18, 25, 15), brush.Bounds);
            Assert.True(brush.IsValid());

            // The squares are centred on (30,25) and (50,35), and the first spans 28..32 by
            // 23..27. (33,25) sits between the squares, which shows the points are not joined.
            Bitmap page = Draw(brush, 10, 5);
            Assert.True(IsRed(page.GetPixel(28, 23)));
            Assert.True(IsRed(page.GetPixel(32, 27)));
            Assert.True(IsRed(page.GetPixel(50, 35)));
            Assert.True(IsWhite(page.GetPixel(33, 25)));
            Assert.True(IsWhite(page.GetPixel(20, 20)));
        }

        [Fact]
        public void Line_BoundsFromEitherEnd_InvalidWhenEndsMeet_DrawsThickDashedAtOffset()
        {
            GdiLine line = new GdiLine { P1 = new Point(40, 20), P2 = new Point(10, 20), Thick = 5, Color = Color.Red };
            line.InitBounds();
            // Bounds come from the smaller end, so P1 lying to the right of P2 still gives x
            // 10..40.
            Assert.Equal(new Rectangle(10, 20, 31, 1), line.Bounds);
            Assert.True(line.IsValid());

            line.OffSet(0, 10);
            // After OffSet and the x+5 draw, the line runs from (15,30) to (45,30). Thickness 5
            // reaches y 32 but not y 36, and row 20 is the line's old position.
            Bitmap page = Draw(line, 5, 0);
            Assert.True(IsRed(page.GetPixel(25, 30)));
            Assert.True(IsRed(page.GetPixel(25, 32)));
            Assert.True(IsWhite(page.GetPixel(25, 36)));
            Assert.True(IsWhite(page.GetPixel(25, 20)));

            line.Dash = DashStyle.Dash;
            page = Draw(line, 5, 0);
            int gaps = 0;
            // A dashed line must leave some, but not most, of these 29 pixels of row 30 white.
            for (int x = 16; x < 45; x++)
                if (IsWhite(page.GetPixel(x, 30))) gaps++;
            Assert.InRange(gaps, 1, 25);

            line.P1 = line.P2;
            Assert.False(line.IsValid());
        }

        [Fact]
        public void RectangleAndEllipse_ValidFromOneByOne_DrawOutlineAtOffset()
        {
            GdiObj[] shapes = { new GdiRectangle(), new GdiEllipse() };
            foreach (GdiObj shape in shapes)
            {
                shape.Color = Color.Red;
                // Zero width is invalid, while 1x1 is the smallest valid size.
                shape.Bounds = new Rectangle(10, 10, 0, 5);
                Assert.False(shape.IsValid());
                shape.Bounds = new Rectangle(10, 10, 1, 1);
                Assert.True(shape.IsValid());
                shape.Bounds = new Rectangle(10, 10, 40, 20);
                // For these shapes, InitBounds keeps the Bounds already set.
                shape.InitBounds();
                Assert.Equal(new Rectangle(10, 10, 40, 20), shape.Bounds);
            }

            // At offset (5,5) the outline spans (15,15) to (55,35), so the right edge is hit at x
            // 55 while the centre stays empty.
            Bitmap rect = Draw(shapes[0], 5, 5);
            Assert.True(IsRed(rect.GetPixel(15, 15)));
            Assert.True(IsRed(rect.GetPixel(15, 25)));
            Assert.True(IsRed(rect.GetPixel(55, 25)));
            Assert.True(IsWhite(rect.GetPixel(35, 25)));
            Assert.True(IsWhite(rect.GetPixel(10, 10)));

            // The ellipse touches the box at mid-top and mid-bottom but not at its corner, and it
            // is hollow.
            Bitmap ellipse = Draw(shapes[1], 5, 5);
            Assert.True(IsRed(ellipse.GetPixel(35, 15)));
            Assert.True(IsRed(ellipse.GetPixel(35, 35)));
            Assert.True(IsWhite(ellipse.GetPixel(15, 15)));
            Assert.True(IsWhite(ellipse.GetPixel(35, 25)));
        }

        [Fact]
        public void Image_NeedsAnImage_DrawsScaledIntoBoundsAtOffset_NamesFile()
        {
            GdiImage image = new GdiImage { File = "stamp.png", Bounds = new Rectangle(10, 10, 40, 20) };
            Assert.False(image.IsValid());
            // Without an image, nothing is drawn.
            Assert.True(IsWhite(Draw(image, 5, 5).GetPixel(35, 25)));

            image.Image = new Bitmap(2, 2);
            using (Graphics g = Graphics.FromImage(image.Image))
                g.Clear(Color.Red);
            Assert.True(image.IsValid());
            Assert.Contains("stamp.png", image.GetDesctript());

            // The 2x2 image stretches over (15,15,40,20): red in the middle, and white just past
            // the right and bottom edges.
            Bitmap page = Draw(image, 5, 5);
            Assert.True(IsRed(page.GetPixel(35, 25)));
            Assert.True(IsWhite(page.GetPixel(70, 25)));
            Assert.True(IsWhite(page.GetPixel(35, 45)));
        }

        [Fact]
        public void Text_NeedsText_DrawsInsideBounds_FramesOnlyWithFlagOne()
        {
            GdiText text = new GdiText { Color = Color.Red, Bounds = new Rectangle(10, 10, 90, 50) };
            Assert.False(text.IsValid());
            text.Text = "";
            Assert.False(text.IsValid());
            text.Text = "WWWW";
            Assert.True(text.IsValid());

            // Every red pixel must fall inside the bounds shifted to (15,15,90,50).
            Bitmap page = Draw(text, 5, 5);
            int red = 0;
            for (int x = 0; x < page.Width; x++)
                for (int y = 0; y < page.Height; y++)
                {
                    if (IsRed(page.GetPixel(x, y)))
                    {
                        red++;
                        Assert.InRange(x, 15, 104);
                        Assert.InRange(y, 15, 64);
                    }
                }
            Assert.True(red > 0);
            Assert.True(IsWhite(page.GetPixel(60, 65)));

            // Flag 1 adds a frame that marks row 65 along the bottom edge of the shifted bounds,
            // where flag 0 left (60,65) white.
            page = Draw(text, 5, 5, 1);
            int frame = 0;
            for (int x = 15; x < 105; x++)
                if (!IsWhite(page.GetPixel(x, 65))) frame++;
            Assert.True(frame > 0);
        }

        [Fact]
        public void GetImage_IsBoundsSized_WithTheObjectAtItsOwnOrigin()
        {
            GdiPoint brush = new GdiPoint { PointType = GdiPointTypes.Brush, Thick = 5, Color = Color.Red };
            brush.Points.Add(new Point(50, 50));
            brush.InitBounds();
            // A single brush point at (50,50) with Thick 5 gives bounds (48,48,5,5). An all-red
            // 5x5 image therefore shows that the object is drawn relative to the bounds origin.
            Bitmap snap = brush.GetImage();
            Assert.Equal(new Size(5, 5), snap.Size);
            for (int x = 0; x < 5; x++)
                for (int y = 0; y < 5; y++)
                    Assert.True(IsRed(snap.GetPixel(x, y)));

            GdiLine line = new GdiLine { P1 = new Point(10, 20), P2 = new Point(40, 20), Color = Color.Red };
            line.InitBounds();
            snap = line.GetImage();
            Assert.Equal(new Size(31, 1), snap.Size);
            Assert.True(IsRed(snap.GetPixel(15, 0)));
        }
    }
}
