/*
 * Drives another process's windows on the X display through libX11, over one display connection
 * opened when the class is first used, taken from the DISPLAY variable. Find walks the window tree
 * depth first from the root and matches each window's name exactly, and Wait and Gone poll it
 * every 200 ms for up to 30 seconds. Close and Click build raw XEvent records as arrays of 64-bit
 * slots and send them with XSendEvent, so the layouts assume a 64-bit Xlib. Tray and Viewable let
 * tests wait for a tray and check whether a window is mapped.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Assistant.Tests
{
    /// <summary>Finds another program's windows on the X display by name, clicks them and closes them.</summary>
    static class X
    {
        const string Lib = "libX11.so.6";
        [DllImport(Lib)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(Lib)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(Lib)] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(Lib)] static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
        [DllImport(Lib)] static extern int XFree(IntPtr data);
        [DllImport(Lib)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(Lib)] static extern int XSendEvent(IntPtr display, IntPtr w, bool propagate, IntPtr mask, long[] e);
        [DllImport(Lib)] static extern int XFlush(IntPtr display);
        [DllImport(Lib)] static extern int XGetWindowAttributes(IntPtr display, IntPtr w, long[] attributes);
        [DllImport(Lib)] static extern IntPtr XGetSelectionOwner(IntPtr display, IntPtr selection);

        static readonly IntPtr D = XOpenDisplay(IntPtr.Zero);

        public static IntPtr Find(string name) => Find(XDefaultRootWindow(D), name);

        static IntPtr Find(IntPtr w, string name)
        {
            // XFetchName returns nonzero on success; the name buffer belongs to Xlib and is freed
            // right after copying.
            if (XFetchName(D, w, out IntPtr text) != 0 && text != IntPtr.Zero)
            {
                string found = Marshal.PtrToStringAnsi(text);
                XFree(text);
                if (found == name)
                    return w;
            }
            // The children come back as one buffer of window IDs that must be freed with XFree,
            // done in finally so an early return still frees it.
            XQueryTree(D, w, out _, out _, out IntPtr children, out int count);
            try
            {
                for (int i = 0; i < count; i++)
                {
                    // Reads each child ID at its offset in the buffer; the first match found depth
                    // first is returned.
                    IntPtr hit = Find(Marshal.ReadIntPtr(children, i * IntPtr.Size), name);
                    if (hit != IntPtr.Zero)
                        return hit;
                }
            }
            finally
            {
                if (children != IntPtr.Zero)
                    XFree(children);
            }
            return IntPtr.Zero;
        }

        public static IntPtr Wait(string name)
        {
            var watch = Stopwatch.StartNew();
            IntPtr w;
            while ((w = Find(name)) == IntPtr.Zero)
            {
                if (watch.ElapsedMilliseconds > 30000)
                    throw new TimeoutException("no window " + name);
                Thread.Sleep(200);
            }
            Thread.Sleep(500); // let it finish showing
            return w;
        }

        /// <summary>Asks the window to close, as a window manager does.</summary>
        public static void Close(IntPtr w)
        {
            if (w == IntPtr.Zero)
                return;
            // An XClientMessageEvent in 64-bit slots: slot 4 the window, 5 the message type, 6 the
            // format of 32 bits, 7 the first data long.
            var e = new long[24];
            e[0] = 33; // ClientMessage
            e[4] = (long)w;
            e[5] = (long)XInternAtom(D, "WM_PROTOCOLS", false);
            e[6] = 32;
            e[7] = (long)XInternAtom(D, "WM_DELETE_WINDOW", false);
            // With no event mask the event goes to the client that created the window, which then
            // closes it.
            XSendEvent(D, w, false, IntPtr.Zero, e);
            XFlush(D);
        }

        /// <summary>Waits until no window has the name.</summary>
        public static void Gone(string name)
        {
            var watch = Stopwatch.StartNew();
            while (Find(name) != IntPtr.Zero)
            {
                if (watch.ElapsedMilliseconds > 30000)
                    throw new TimeoutException("window stays: " + name);
                Thread.Sleep(200);
            }
        }

        /// <summary>Waits until a tray runs on the display.</summary>
        public static void Tray()
        {
            var watch = Stopwatch.StartNew();
            // A tray manager owns this selection for screen 0 while it runs.
            while (XGetSelectionOwner(D, XInternAtom(D, "_NET_SYSTEM_TRAY_S0", false)) == IntPtr.Zero)
            {
                if (watch.ElapsedMilliseconds > 30000)
                    throw new TimeoutException("no tray");
                Thread.Sleep(200);
            }
        }

        /// <summary>Whether the window is on the screen (map state IsViewable).</summary>
        public static bool Viewable(IntPtr w)
        {
            var a = new long[17]; // XWindowAttributes
            XGetWindowAttributes(D, w, a);
            return a[11] >> 32 == 2; // map_state, the 4 bytes after map_installed
        }

        /// <summary>Presses and releases the left button inside the window (in its client area).</summary>
        public static void Click(IntPtr w)
        {
            // The events go to the first child window when there is one.
            XQueryTree(D, w, out _, out _, out IntPtr children, out int count);
            if (count > 0)
                w = Marshal.ReadIntPtr(children);
            if (children != IntPtr.Zero)
                XFree(children);
            foreach (var type in new[] { 4, 5 }) // ButtonPress, ButtonRelease
            {
                var e = new long[24];
                e[0] = type;
                // Slot 2 is send_event and slot 11 same_screen.
                e[2] = 1;
                e[4] = (long)w;
                e[8] = 5 | (5L << 32); // x, y
                // On release the state shows button 1 held (Button1Mask), as it was when the press
                // happened.
                e[10] = (type == 5 ? 1 << 8 : 0) | (1L << 32); // state, button 1
                e[11] = 1;
                // ButtonPressMask or ButtonReleaseMask, so the event reaches the client that
                // selected that kind of event.
                XSendEvent(D, w, false, (IntPtr)(type == 4 ? 1 << 2 : 1 << 3), e);
                XFlush(D);
                Thread.Sleep(100);
            }
        }
    }
}
