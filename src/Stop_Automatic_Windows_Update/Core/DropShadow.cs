using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Gives a borderless form the system drop shadow: DWM non-client rendering is enabled and
    /// the frame is extended into the client area by the given size.
    /// </summary>
    public class DropShadow
    {
        private const int DWMWA_NCRENDERING_POLICY = 2;
        private const int DWMNCRP_ENABLED = 2;

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);
        [DllImport("dwmapi.dll")]
        private static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        private struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }

        public void ApplyShadows(Form form, int size)
        {
            int policy = DWMNCRP_ENABLED;
            DwmSetWindowAttribute(form.Handle, DWMWA_NCRENDERING_POLICY, ref policy, sizeof(int));
            MARGINS margins = new MARGINS { leftWidth = size, rightWidth = size, topHeight = size, bottomHeight = size };
            DwmExtendFrameIntoClientArea(form.Handle, ref margins);
        }
    }
}
