/*
 * Abstract base for drawable objects; its kind tag starts as PdfObjTypes.Base.
 */
using System.Drawing;

namespace PdfEditer
{
    public abstract class PdfObj
    {
        public PdfObjTypes PdfType;

        public PdfObj()
        {
            PdfType = PdfObjTypes.Base;
        }

        public abstract void DrawTo(Graphics g, int x, int y, int flag);
    }
}
