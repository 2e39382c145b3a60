/*
 * Paints a button itself. OnPaint clears to the parent's background, fills a rounded-rectangle
 * path in the back colour, outlines it only when the border width is positive, and centres the
 * text over it. The three border properties repaint the control as soon as they are set.
 * BackgroundColor and TextColor only forward to BackColor and ForeColor, which repaint by
 * themselves.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Stop_Automatic_Windows_Update.RJControls
{
    /// <summary>
    /// Flat button painted as a rounded face in BackgroundColor, with a border of BorderSize in
    /// BorderColor and its text in TextColor.
    /// </summary>
    public class RJButton : Button
    {
        /// <summary>
        /// The defaults give no border and square corners, so a new button paints as a plain filled
        /// rectangle.
        /// </summary>
        private int borderSize = 0;
        private int borderRadius = 0;
        private Color borderColor = Color.PaleVioletRed;

        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                borderSize = value;
                // Invalidate makes the new value show at once instead of at the next unrelated
                // repaint.
                Invalidate();
            }
        }
        public int BorderRadius
        {
            get { return borderRadius; }
            set
            {
                borderRadius = value;
                Invalidate();
            }
        }
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }
        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics graph = pevent.Graphics;
            // Width - 1 and Height - 1 keep the path's right and bottom edges inside the control,
            // so the outline is not clipped there.
            Rectangle face = new Rectangle(0, 0, Width - 1, Height - 1);
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the parent's colour makes the area outside the rounded corners match
            // what lies behind the button. Without a parent, the button's own colour is used.
            graph.Clear(Parent != null ? Parent.BackColor : BackColor);

            using (GraphicsPath path = GetFigurePath(face, borderRadius))
            using (SolidBrush brush = new SolidBrush(BackgroundColor))
            using (Pen pen = new Pen(borderColor, borderSize))
            {
                graph.FillPath(brush, path);
                // GDI+ still draws a one-pixel line for a zero-width pen, so the outline is
                // skipped at size 0.
                if (borderSize > 0)
                    graph.DrawPath(pen, path);
            }
            TextRenderer.DrawText(graph, Text, Font, face, TextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        // A radius of 0 gives a plain rectangle; the corners never take more than half a side.
        private static GraphicsPath GetFigurePath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // curve is the arc diameter: twice the radius, capped at the shorter side. For
            // example, radius 20 on a 99×29 face gives min(40, 29) = 29.
            int curve = System.Math.Min(radius * 2, System.Math.Min(rect.Width, rect.Height));
            // A negative radius also ends here with a plain rectangle.
            if (curve <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            // Arcs run clockwise from the top-left (180°) through top-right (270°), bottom-right
            // (0°) and bottom-left (90°). AddArc joins them with straight edges, and CloseFigure
            // adds the last left edge.
            path.AddArc(rect.X, rect.Y, curve, curve, 180, 90);
            path.AddArc(rect.Right - curve, rect.Y, curve, curve, 270, 90);
            path.AddArc(rect.Right - curve, rect.Bottom - curve, curve, curve, 0, 90);
            path.AddArc(rect.X, rect.Bottom - curve, curve, curve, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
