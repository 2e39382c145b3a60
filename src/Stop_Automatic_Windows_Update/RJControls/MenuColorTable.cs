/*
 * Supplies the colours that a ProfessionalRenderer reads for a menu. The drop-down background and
 * image-margin column depend on whether the menu is the main bar. Borders and the selected-item
 * fill come from one primary colour. Every colour override returns a single stored value, so
 * gradients come out flat.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Stop_Automatic_Windows_Update.RJControls
{
    /// <summary>
    /// Colour table for MenuRenderer: borders and the selected item come from primaryColor, the
    /// selection kept light because MenuRenderer draws selected text dark grey.
    /// </summary>
    public class MenuColorTable : ProfessionalColorTable
    {
        private Color backColor;
        private Color leftColumnColor;
        private Color borderColor;
        private Color menuItemSelectedColor;

        public MenuColorTable(bool isMainMenu, Color primaryColor)
        {
            // In the main menu the column (Gainsboro) is one step darker than the WhiteSmoke
            // background, and in drop-downs WhiteSmoke sits on white.
            if (isMainMenu)
            {
                backColor = Color.WhiteSmoke;
                leftColumnColor = Color.Gainsboro;
            }
            else
            {
                backColor = Color.White;
                leftColumnColor = Color.WhiteSmoke;
            }
            borderColor = primaryColor;
            // ControlPaint.LightLight gives a much lighter tint, so the example's blue becomes a
            // pale blue behind the selected item.
            menuItemSelectedColor = ControlPaint.LightLight(primaryColor);
        }

        public override Color ToolStripDropDownBackground { get { return backColor; } }
        /// <summary>
        /// All three margin stops share one colour, so the left column is filled flat instead of as
        /// a gradient.
        /// </summary>
        public override Color ImageMarginGradientBegin { get { return leftColumnColor; } }
        public override Color ImageMarginGradientMiddle { get { return leftColumnColor; } }
        public override Color ImageMarginGradientEnd { get { return leftColumnColor; } }
        public override Color MenuBorder { get { return borderColor; } }
        /// <summary>
        /// The selected item's outline uses the same primary colour as the menu's outer border.
        /// </summary>
        public override Color MenuItemBorder { get { return borderColor; } }
        public override Color MenuItemSelected { get { return menuItemSelectedColor; } }
        public override Color MenuItemSelectedGradientBegin { get { return menuItemSelectedColor; } }
        public override Color MenuItemSelectedGradientEnd { get { return menuItemSelectedColor; } }
    }
}
