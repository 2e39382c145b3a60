using System;
using System.Runtime.InteropServices;

namespace Core
{
    public static class WinAPI
    {
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWnd, int time, int flags);
    }

    /// <summary>
    /// Dragging a borderless form: release the mouse capture, then send WM_NCLBUTTONDOWN on the
    /// caption.
    /// </summary>
    public static class MoveForm
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
    }
}
