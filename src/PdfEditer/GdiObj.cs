/*
 * Models the drawable shapes placed on a page: freehand strokes, lines, rectangles, ellipses,
 * images and text, all built on the GdiObj base. Each shape draws itself through DrawTo, adding
 * the offset x, y to its stored coordinates, and only text looks at flag. InitBounds works out
 * Bounds from the points for strokes and lines; the other shapes leave Bounds as already assigned
 * and use it directly as their geometry. IsValid applies a per-type minimum, and GetImage renders
 * any shape into a bitmap the size of its Bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PdfEditer
{
    public abstract class GdiObj : PdfObj
    {
        public GdiObjTypes GdiType;
        public float Thick;
        public DashStyle Dash;
        public Color Color;
        public Font Font;
        public bool CanMove;
        public bool CanResize;
        public Rectangle Bounds;
        public static int HandSize = 5;

        public abstract void InitBounds();
        public abstract string GetDesctript();
        public abstract bool IsValid();

        /// <summary>
        /// The defaults are a 1-pixel solid black pen, Arial 14, a shape that can be moved and
        /// resized, and empty Bounds, tagged as PdfObjTypes.Gdi.
        /// </summary>
        public GdiObj()
        {
            GdiType = GdiObjTypes.Base;
            Thick = 1;
            Dash = DashStyle.Solid;
            Color = Color.Black;
            Font = new Font("Arial", 14.0f);
            CanMove = true;
            CanResize = true;
            Bounds = new Rectangle();
            PdfType = PdfObjTypes.Gdi;
        }

        /// <summary>
        /// Passing the negated Bounds origin shifts the shape so that Bounds' top-left corner lands
        /// at (0,0): with Bounds at (100,50) and size 20x10, a point at (105,55) is drawn at (5,5).
        /// A zero width or height makes the Bitmap constructor throw ArgumentException. The caller
        /// owns the returned bitmap.
        /// </summary>
        public Bitmap GetImage()
        {
            Bitmap bi = new Bitmap(Bounds.Width , Bounds.Height );
            Graphics g = Graphics.FromImage(bi);

            DrawTo(g, -Bounds.X , -Bounds.Y , 0);
            g.Save();
            g.Dispose();
            return bi;
        }
    }

    /// <summary>
    /// A freehand stroke: Pen joins the points as a polyline, while Brush stamps a filled square at
    /// each point. Both modes turn off moving and resizing.
    /// </summary>
    public class GdiPoint : GdiObj
    {
        public GdiPointTypes PointType;
        public List<Point> Points;

        public GdiPoint()
        {
            PointType = GdiPointTypes.Pen;
            Points = new List<Point>();
            GdiType = GdiObjTypes.Points;
            CanResize = false;
            CanMove = false;
        }

        /// <summary>
        /// Point is a struct, so each list element has to be replaced with a new value; changing X
        /// or Y on Points[i] would only alter a copy.
        /// </summary>
        public void OffSet(int x, int y)
        {
            for (int i = 0; i < Points.Count; i++)
            {
                Points[i] = new Point(Points[i].X + x, Points[i].Y + y);
            }
        }

        /// <summary>
        /// Adjacent duplicates are removed first, then the bounds are computed. For Brush, each
        /// point adds the four corners of its square; with Thick 6, halfThick is 3, so point
        /// (10,10) adds (7,7), (7,13), (13,7) and (13,13).
        /// </summary>
        public override void InitBounds()
        {
            //删除相邻重复的点
            for (int i = 0; i < Points.Count; i++)
            {
                // The while loop removes a whole run, so [A,A,A,B] becomes [A,B]; repeats that are
                // not next to each other are kept.
                while (i + 1 < Points.Count && Points[i] == Points[i + 1])
                {
                    Points.RemoveAt(i + 1);
                }
            }
            switch (PointType)
            {
                case GdiPointTypes.Brush:
                    List<Point> pts = new List<Point>();
                    // The cast applies to Thick before the division, so Thick 5.5 gives 5 / 2 = 2.
                    int halfThick = (int)Thick / 2;
                    for (int i = 0; i < Points.Count; i++)
                    {
                        pts.Add(new Point(Points[i].X - halfThick, Points[i].Y - halfThick));
                        pts.Add(new Point(Points[i].X - halfThick, Points[i].Y + halfThick));
                        pts.Add(new Point(Points[i].X + halfThick, Points[i].Y - halfThick));
                        pts.Add(new Point(Points[i].X + halfThick, Points[i].Y + halfThick));
                    }
                    this.Bounds = Tools.GenRectangle(pts);
                    break;
                case GdiPointTypes.Pen:
                    this.Bounds = Tools.GenRectangle(Points);
                    break;
            }
        }

        public override string GetDesctript()
        {
            switch (PointType)
            {
                case GdiPointTypes.Brush:return "画刷点，数量" + Points.Count;
                case GdiPointTypes.Pen: return "手绘线，数量" + Points.Count;
            }
            return "几何工具,未知格式数据";
        }

        /// <summary>
        /// Brush draws squares with side (int)Thick, centred on each shifted point. Pen draws only
        /// when there are more than 2 points, which IsValid's limit of more than 3 already covers.
        /// </summary>
        public override void DrawTo(Graphics g, int x, int y, int flag)
        {
            switch (PointType)
            {
                case GdiPointTypes.Brush:
                    SolidBrush br = new SolidBrush(Color);
                    for (int i = 0; i < Points.Count; i++)
                    {
                        g.FillRectangle(br, new Rectangle(
                            Points[i].X + x - (int)Thick / 2, Points[i].Y + y - (int)Thick / 2, 
                            (int)Thick, (int)Thick));
                    }
                    br.Dispose();
                    break;
                case GdiPointTypes.Pen:
                    if (Points.Count > 2)
                    {
                        Point[] ps = new Point[Points.Count];
                        for (int i = 0; i < Points.Count; i++)
                        {
                            ps[i] = new Point(Points[i].X + x, Points[i].Y + y);
                        }
                        Pen pen = new Pen(Color, Thick);
                        pen.DashStyle = Dash;
                        g.DrawLines(pen, ps);
                        pen.Dispose();
                    }
                    break;
            }
        }

        public override bool IsValid()
        {
            switch (PointType)
            {
                case GdiPointTypes.Brush:return Points.Count > 0;
                case GdiPointTypes.Pen: return Points.Count > 3;//超过3个点认为手绘
            }
            return false;
        }
    }

    /// <summary>
    /// A straight segment between P1 and P2, drawn with the shared pen settings; it can't be moved
    /// or resized.
    /// </summary>
    public class GdiLine : GdiObj
    {
        public Point P1;
        public Point P2;

        public GdiLine()
        {
            P1 = new Point();
            P2 = new Point();
            GdiType = GdiObjTypes.Line;
            CanResize = false;
            CanMove = false;
        }

        public override void InitBounds()
        {
            // Bounds spans the two endpoints whatever their order.
            this.Bounds = Tools.GenRectangle(P1, P2);
        }

        public override string GetDesctript()
        {
            return "线 : P1:" + P1.ToString() + " P2:" + P2.ToString();
        }

        public override void DrawTo(Graphics g, int x, int y, int flag)
        {
            Pen pen = new Pen(Color, Thick);
            pen.DashStyle = Dash;
            g.DrawLine(pen, new Point(P1.X + x, P1.Y + y), new Point(P2.X + x, P2.Y + y));
            pen.Dispose();
        }

        public override bool IsValid()
        {
            // A segment of zero length is rejected.
            return P1 != P2;
        }

        /// <summary>
        /// P1 and P2 are fields, so their coordinates can be changed in place, unlike the list
        /// elements in GdiPoint.OffSet.
        /// </summary>
        public void OffSet(int x, int y)
        {
            P1.X += x;
            P1.Y += y;
            P2.X += x;
            P2.Y += y;
        }
    }

    /// <summary>
    /// Bounds itself is the rectangle, which is why InitBounds has nothing to compute.
    /// </summary>
    public class GdiRectangle : GdiObj
    {
        public GdiRectangle()
        {
            GdiType = GdiObjTypes.Rectangle;
        }

        public override void InitBounds()
        {

        }

        public override string GetDesctript()
        {
            return "几何矩形 : " + Bounds.ToString();
        }

        public override bool IsValid()
        {
            // The rectangle must be at least 1x1 to count as drawable.
            return Bounds.Width >= 1 && Bounds.Height >= 1;
        }

        public override void DrawTo(Graphics g, int x, int y, int flag)
        {
            Pen pen = new Pen(Color, Thick);
            pen.DashStyle = Dash;
            g.DrawRectangle(pen, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
            pen.Dispose();
        }
    }

    /// <summary>
    /// Like GdiRectangle, the ellipse is inscribed in Bounds and has no separate geometry.
    /// </summary>
    public class GdiEllipse : GdiObj
    {
        public GdiEllipse()
        {
            GdiType = GdiObjTypes.Ellipse;
        }

        public override void InitBounds()
        {

        }

        public override string GetDesctript()
        {
            return "几何椭圆 : " + Bounds.ToString();
        }

        public override bool IsValid()
        {
            return Bounds.Width >= 1 && Bounds.Height >= 1;
        }

        public override void DrawTo(Graphics g, int x, int y, int flag)
        {
            Pen pen = new Pen(Color, Thick);
            pen.DashStyle = Dash;
            g.DrawEllipse(pen, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
            pen.Dispose();
        }
    }

    /// <summary>
    /// A bitmap stretched to fill Bounds; File is used only in the description text.
    /// </summary>
    public class GdiImage : GdiObj
    {
        public Bitmap Image;
        public string File;

        public GdiImage()
        {
            Image = null;
            File = null;
            GdiType = GdiObjTypes.Image;
        }

        public override void InitBounds()
        {

        }

        public override string GetDesctript()
        {
            return "图像:" + File + " : " + Bounds.ToString();
        }

        public override void DrawTo(Graphics g, int x, int y, int flag)
        {
            if (Image != null)
            {
                // DrawImage scales the bitmap to Bounds' size, so the aspect ratio follows Bounds
                // and not the image.
                g.DrawImage(Image, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
            }
        }

        public override bool IsValid()
        {
            return Image != null;
        }
    }

    /// <summary>
    /// Text laid out inside Bounds with the shared Font and Color.
    /// </summary>
    public class GdiText : GdiObj
    {
        public String Text;

        public GdiText()
        {
            Text = null;
            GdiType = GdiObjTypes.Text;
        }

        public override void InitBounds()
        {

        }

        public override string GetDesctript()
        {
            return "文本：" + Text;
        }

        public override void DrawTo(Graphics g, int x, int y, int flag)
        {
            // Only flag 1 draws a half-transparent black dash-dot frame around Bounds, drawn
            // before the text so the text sits on top; any other value leaves it out.
            if (flag == 1)
            {
                Pen pen = new Pen(Color.FromArgb(128, 0, 0, 0), 1);
                pen.DashStyle = DashStyle.DashDot;
                g.DrawRectangle(pen, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
                pen.Dispose();
            }
            if (!String.IsNullOrEmpty(Text))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                SolidBrush br = new SolidBrush(Color);
                // With a layout rectangle, DrawString wraps the text to fit Bounds' width.
                g.DrawString(Text, Font, br, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
                br.Dispose();
            }
        }

        public override bool IsValid()
        {
            return !String.IsNullOrEmpty(Text);
        }
    }
}
