/*
 * Builds one sample of each GdiObj kind, puts them in a list and renders them in list order onto a
 * white 400x220 bitmap, so later objects paint over earlier ones where they overlap. For each
 * object, InitBounds runs before DrawTo, and the printed line pairs its description with its
 * IsValid result. The page and its Graphics are disposed once the PNG is written, before the modal
 * dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using PdfEditer;

namespace PdfEditerExample
{
    static class Program
    {
        // Draws one object of each kind onto a page, saves it as the PNG file named on the command line,
        // then opens the registration dialog.
        [STAThread]
        static void Main(string[] args)
        {
            // Exactly one argument, the output path, is required; otherwise nothing is drawn or
            // saved.
            if (args.Length != 1)
            {
                Console.WriteLine("usage: mono PdfEditerExample.exe page.png");
                return;
            }

            GdiPoint pen = new GdiPoint();
            pen.Points.AddRange(new[] { new Point(20, 20), new Point(60, 60), new Point(100, 20), new Point(140, 60) });
            pen.Color = Color.Blue;
            pen.Thick = 3;

            // Brush bounds widen by Thick/2 on each side, so x 180..220 and y 30..50 give
            // Rectangle(176, 26, 49, 29) after InitBounds.
            GdiPoint brush = new GdiPoint();
            brush.PointType = GdiPointTypes.Brush;
            brush.Points.AddRange(new[] { new Point(180, 30), new Point(200, 40), new Point(220, 50) });
            brush.Color = Color.Green;
            brush.Thick = 9;

            GdiLine line = new GdiLine();
            line.P1 = new Point(260, 20);
            line.P2 = new Point(380, 60);
            line.Color = Color.Red;
            line.Thick = 2;
            line.Dash = System.Drawing.Drawing2D.DashStyle.Dash;

            GdiRectangle rect = new GdiRectangle();
            rect.Bounds = new Rectangle(20, 90, 120, 60);

            GdiEllipse ellipse = new GdiEllipse();
            ellipse.Bounds = new Rectangle(160, 90, 120, 60);
            ellipse.Color = Color.Purple;

            // The two-pixel picture is stretched into the 80x60 Bounds when drawn, as the image
            // test shows for its own bitmap.
            Bitmap picture = new Bitmap(2, 2);
            picture.SetPixel(0, 0, Color.Orange);
            picture.SetPixel(1, 1, Color.Orange);
            GdiImage image = new GdiImage();
            image.Image = picture;
            image.File = "checker.png";
            image.Bounds = new Rectangle(300, 90, 80, 60);

            GdiText text = new GdiText();
            text.Text = "PdfEditer";
            text.Bounds = new Rectangle(20, 170, 360, 40);

            List<GdiObj> objects = new List<GdiObj> { pen, brush, line, rect, ellipse, image, text };

            using (Bitmap page = new Bitmap(400, 220))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                foreach (GdiObj obj in objects)
                {
                    obj.InitBounds();
                    // Flag 1 also frames the text object's bounds, as the text test shows.
                    obj.DrawTo(g, 0, 0, 1);
                    Console.WriteLine(obj.GetDesctript() + "  IsValid: " + obj.IsValid());
                }
                page.Save(args[0], ImageFormat.Png);
            }
            Console.WriteLine("saved " + args[0]);
            new FrmReg().ShowDialog();
        }
    }
}
