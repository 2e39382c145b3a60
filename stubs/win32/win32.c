/* Stand-in for the Windows user32.dll and dwmapi.dll functions that the code imports, which do not
 * exist under Mono. Each does nothing and reports success. Built twice, as libuser32.so and
 * libdwmapi.so, so that Mono finds each DllImport beside the assembly or on LD_LIBRARY_PATH. */
typedef int BOOL;
typedef long HRESULT;
typedef void *HWND;

BOOL SetProcessDPIAware(void) { return 1; }
BOOL ReleaseCapture(void) { return 1; }
long SendMessage(HWND hWnd, int wMsg, long wParam, long lParam) { return 0; }
BOOL AnimateWindow(HWND hWnd, int time, int flags) { return 1; }
HRESULT DwmSetWindowAttribute(HWND hWnd, int attribute, const void *value, int size) { return 0; }
HRESULT DwmExtendFrameIntoClientArea(HWND hWnd, const void *margins) { return 0; }
