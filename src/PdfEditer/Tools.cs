/*
 * Computes inclusive pixel bounding boxes from points; the two-point overload wraps its points in
 * a list and defers to the list version.
 */
using System.Collections.Generic;
using System.Drawing;

namespace PdfEditer
{
    public static class Tools
    {
        /// <summary>
        /// The smallest rectangle whose Contains() holds for every point given.
        /// </summary>
        public static Rectangle GenRectangle(List<Point> points)
        {
            // An empty list gives an empty rectangle at the origin.
            if (points.Count == 0) return new Rectangle();
            int left = points[0].X, top = points[0].Y, right = left, bottom = top;
            for (int i = 1; i < points.Count; i++)
            {
                if (points[i].X < left) left = points[i].X;
                if (points[i].X > right) right = points[i].X;
                if (points[i].Y < top) top = points[i].Y;
                if (points[i].Y > bottom) bottom = points[i].Y;
            }
            // The +1 counts both end pixels: (10,10) and (30,10) give width 21 and height 1.
            return new Rectangle(left, top, right - left + 1, bottom - top + 1);
        }

        public static Rectangle GenRectangle(Point p1, Point p2)
        {
            return GenRectangle(new List<Point> { p1, p2 });
        }
    }
}
