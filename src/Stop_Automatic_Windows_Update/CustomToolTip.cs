using System.Windows.Forms;

namespace Stop_Automatic_Windows_Update
{
    /// <summary>
    /// The dialog's hover tip; SetToolTip, Show, Hide and Active are the ToolTip's own.
    /// </summary>
    public class CustomToolTip : ToolTip
    {
    }
}
