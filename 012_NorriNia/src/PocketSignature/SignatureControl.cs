using System.Drawing;
using System.Windows.Forms;

namespace PocketSignature
{
    /// <summary>
    /// Signature pad: strokes drawn with the stylus (mouse) on a white bitmap. 008 has its own
    /// copy, which this program can't reference (008 references this assembly), so this one is
    /// internal.
    /// </summary>
    internal class SignatureControl : Control
    {
        private readonly Pen pen = new Pen(Color.Black);
        private Bitmap bmp;
        private Graphics graphics;
        private Point lastPoint;
        private bool drawing;
        private bool modified;

        /// <summary>
        /// True once something has been drawn since the last Clear.
        /// </summary>
        public bool Modified
        {
            get { return modified; }
        }

        public Bitmap Signature
        {
            get { CreateBitmap(); return bmp; }
        }

        public void Clear()
        {
            bmp = null;
            CreateBitmap();
            Invalidate();
        }

        private void CreateBitmap()
        {
            if (bmp != null && bmp.Width == Width && bmp.Height == Height)
                return;
            bmp = new Bitmap(System.Math.Max(Width, 1), System.Math.Max(Height, 1));
            graphics = Graphics.FromImage(bmp);
            graphics.Clear(Color.White);
            modified = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            CreateBitmap();
            e.Graphics.DrawImage(bmp, 0, 0);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CreateBitmap();
            drawing = true;
            modified = true;
            lastPoint = new Point(e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!drawing)
                return;
            graphics.DrawLine(pen, lastPoint.X, lastPoint.Y, e.X, e.Y);
            lastPoint = new Point(e.X, e.Y);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            drawing = false;
        }
    }
}
