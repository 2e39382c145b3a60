/*
 * Draws tool strip menus with a color table picked by menu kind. Item text takes a fixed color,
 * switching to dark gray when selected, and submenu arrows are drawn as a chevron whose stroke
 * width depends on the kind of menu.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Stop_Automatic_Windows_Update.RJControls
{
    public class MenuRenderer : ToolStripProfessionalRenderer
    {
        private Color primaryColor;
        private Color textColor;
        private int arrowThickness;

        /// <summary>
        /// Main menus get 3-pixel arrows and, when textColor is Color.Empty, red text. Other menus
        /// get 2-pixel arrows and dark gray text.
        /// </summary>
        public MenuRenderer(bool isMainMenu, Color primaryColor, Color textColor) : base(new MenuColorTable(isMainMenu, primaryColor))
        {
            this.primaryColor = primaryColor;

            if (isMainMenu)
            {
                arrowThickness = 3;
                if (textColor == Color.Empty)
                    this.textColor = Color.Red;
                else
                    this.textColor = textColor;
            }
            else
            {
                arrowThickness = 2;
                if (textColor == Color.Empty)
                    this.textColor = Color.FromArgb(40, 40, 40);
                else
                    this.textColor = textColor;
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            base.OnRenderItemText(e);
            // ForeColor is set after the base call has drawn the text, so the new color shows on
            // the next paint.
            e.Item.ForeColor = (e.Item.Selected) ? Color.FromArgb(40, 40, 40) : textColor;
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            Graphics graph = e.Graphics;

            Size arrowSize = new Size(5, 12);

            Color arrowColor = (e.Item.Selected) ? Color.Red : primaryColor;

            // Example: an arrow area 22 pixels high gives a top of (22 - 12) / 2 = 5. Only the
            // height is used, so the top is measured from the item's origin.
            Rectangle r = new Rectangle(e.ArrowRectangle.Location.X, (e.ArrowRectangle.Height - arrowSize.Height) / 2, arrowSize.Width, arrowSize.Height);

            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(arrowColor, arrowThickness))
            {
                graph.SmoothingMode = SmoothingMode.AntiAlias;

                // Two lines, from top-left to middle-right and back to bottom-left, form a ">"
                // chevron.
                path.AddLine(r.Left, r.Top, r.Right, r.Top + r.Height / 2);
                path.AddLine(r.Right, r.Top + r.Height / 2, r.Left, r.Top + r.Height);

                graph.DrawPath(pen, path);
            }
        }
    }
}
