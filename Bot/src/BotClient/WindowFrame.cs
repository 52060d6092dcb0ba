using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BotClient {
    /// <summary>
    /// The window's frame. With the integrated frame the client area covers the title bar, so the
    /// page draws it; that needs Windows' desktop window manager.
    /// </summary>
    internal class WindowFrame : Form {
        [StructLayout(LayoutKind.Sequential)]
        private struct Margins { public int Left, Right, Top, Bottom; }
        [DllImport("dwmapi.dll")]
        private static extern int DwmExtendFrameIntoClientArea(IntPtr handle, ref Margins margins);
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr handle, IntPtr after, int x, int y, int width, int height, uint flags);
        private const int WM_NCCALCSIZE = 0x83;
        private bool integrated;

        protected void EnableIntegratedFrame() {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                throw new NotImplementedException("The integrated frame needs Windows.");
            // One pixel of frame stays in the client area so the window keeps its shadow.
            Margins margins = new Margins { Top = 1 };
            Marshal.ThrowExceptionForHR(DwmExtendFrameIntoClientArea(Handle, ref margins));
            integrated = true;
            // SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_FRAMECHANGED recalculates the frame now.
            SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, 0x27);
        }
        protected override void WndProc(ref Message message) {
            // Answering WM_NCCALCSIZE with 0 keeps the whole window as client area.
            if (integrated && message.Msg == WM_NCCALCSIZE && message.WParam != IntPtr.Zero) {
                message.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref message);
        }
    }
}
