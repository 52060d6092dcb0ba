/*
 * Wraps two Windows shell services: registering a named window message, and setting an overlay
 * icon on a window's taskbar button through the ITaskbarList3 COM interface. Show creates the
 * taskbar object on its first call and keeps it in a static field for every later call. It then
 * either clears the overlay or draws a 16 by 16 red disc with the count in white and hands that
 * icon to the shell.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BotClient {
    /// <summary>
    /// Draws the unread count as an overlay on the window's taskbar button. Where the taskbar
    /// can't be reached both calls fail quietly.
    /// </summary>
    internal static class TaskbarBadge {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "RegisterWindowMessageW")]
        private static extern int RegisterWindowMessageNative(string name);
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr icon);

        /// <summary>
        /// The methods are declared in the interface's slot order, including the unused ones before
        /// SetOverlayIcon; COM calls go by slot, so dropping or reordering any entry would call a
        /// different method.
        /// </summary>
        [ComImport, Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3 {
            void HrInit(); void AddTab(IntPtr hwnd); void DeleteTab(IntPtr hwnd); void ActivateTab(IntPtr hwnd);
            void SetActiveAlt(IntPtr hwnd); void MarkFullscreenWindow(IntPtr hwnd, bool fullscreen);
            void SetProgressValue(IntPtr hwnd, ulong completed, ulong total); void SetProgressState(IntPtr hwnd, int flags);
            void RegisterTab(IntPtr tab, IntPtr mdi); void UnregisterTab(IntPtr tab); void SetTabOrder(IntPtr tab, IntPtr before);
            void SetTabActive(IntPtr tab, IntPtr mdi, uint reserved); void ThumbBarAddButtons(IntPtr hwnd, uint count, IntPtr buttons);
            void ThumbBarUpdateButtons(IntPtr hwnd, uint count, IntPtr buttons); void ThumbBarSetImageList(IntPtr hwnd, IntPtr images);
            void SetOverlayIcon(IntPtr hwnd, IntPtr icon, [MarshalAs(UnmanagedType.LPWStr)] string description);
        }
        /// <summary>
        /// Creating this coclass makes the shell's taskbar list object, which Show then casts to
        /// ITaskbarList3.
        /// </summary>
        [ComImport, Guid("56FDF344-FD6D-11d0-958A-006097C9A090")]
        private class TaskbarList { }
        private static ITaskbarList3 taskbar;

        /// <summary>
        /// The native call itself returns 0 on failure, so an exception is turned into the same 0.
        /// </summary>
        public static int RegisterWindowMessage(string name) {
            try { return RegisterWindowMessageNative(name); }
            catch (Exception) { return 0; }
        }

        /// <summary>Shows count on the button (none for 0); true once drawn.</summary>
        public static bool Show(IntPtr handle, int count) {
            try {
                // HrInit must run before any other method, so it is called once, right when the
                // object is created.
                if (taskbar == null) { taskbar = (ITaskbarList3)new TaskbarList(); taskbar.HrInit(); }
                // A zero or negative count clears the overlay by passing no icon.
                if (count <= 0) { taskbar.SetOverlayIcon(handle, IntPtr.Zero, null); return true; }
                // For example, 5 is drawn at 8 points, while 42 and "99+" use 6 points so they fit
                // in 16 pixels.
                string text = count > 99 ? "99+" : count.ToString();
                using (Bitmap bitmap = new Bitmap(16, 16))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (Font font = new Font("Segoe UI", text.Length > 1 ? 6f : 8f, FontStyle.Bold, GraphicsUnit.Point)) {
                    graphics.Clear(Color.Transparent);
                    graphics.FillEllipse(Brushes.Red, 0, 0, 15, 15);
                    using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        graphics.DrawString(text, font, Brushes.White, new RectangleF(0, 0, 16, 16), center);
                    // GetHicon makes an unmanaged icon that disposing the bitmap does not free, so
                    // it is destroyed once SetOverlayIcon returns.
                    IntPtr icon = bitmap.GetHicon();
                    try { taskbar.SetOverlayIcon(handle, icon, count + " unread"); }
                    finally { DestroyIcon(icon); }
                }
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
