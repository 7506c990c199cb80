/*
 * Puts a tray icon for the start window in the Windows notification area, with an OPEN/EXIT
 * context menu. A left click or OPEN brings the window back through Win32: the window is found by
 * its current title, raised and shown normally, which works whether it was minimized or hidden.
 * The one WinForms icon held in notifyIcon is disposed before the application shuts down or
 * restarts, and before a rebuild replaces it, so the tray does not keep a stale icon.
 */
using System;
using System.IO;
using System.Windows;
using System.Runtime.InteropServices;
using CYVOTRA.Page;
using WinForms = System.Windows.Forms;
using CYVOTRA.Note;

namespace CYVOTRA.Class
{
    public class NotifyIcon
    {
        [DllImport("USER32.DLL", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern Int32 PostMessage(IntPtr hWnd, Int32 Msg, Int32 wParam, Int32 lParam);
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool BringWindowToTop(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool CloseWindow(IntPtr hWnd);

        private Page.StartWindow startWindow = null;

        private WinForms.NotifyIcon notifyIcon;
        public NotifyIcon(Window window)
        {
            startWindow = (Page.StartWindow)window;
            BuildNotifyIcon();
        }

        /// <summary>
        /// Reads startWindow.Title on every build, so a rebuild picks up a changed title for the
        /// tooltip. The icon comes from an application pack resource, and the 40x40 request lets
        /// System.Drawing pick the closest size stored in the .ico file. A MenuItem captioned "-"
        /// is drawn as a separator between OPEN and EXIT.
        /// </summary>
        public void BuildNotifyIcon()
        {
            notifyIcon = new WinForms.NotifyIcon();
            notifyIcon.Text = startWindow.Title;

            string uriString = "pack://application:,,,/Img/CYVOTRA_LOGO.ico";
            using (System.IO.Stream iconStream = Application.GetResourceStream(new Uri(uriString)).Stream)
                notifyIcon.Icon = new System.Drawing.Icon(iconStream, 40, 40);

            notifyIcon.Visible = true;
            notifyIcon.MouseClick  += MouseClick_NotifyIcon;

            System.Windows.Forms.MenuItem Open = new System.Windows.Forms.MenuItem("OPEN");
            Open.Click += new EventHandler(open_Click);
            System.Windows.Forms.MenuItem Line = new System.Windows.Forms.MenuItem("-");
            System.Windows.Forms.MenuItem Exit = new System.Windows.Forms.MenuItem("EXIT");
            Exit.Click += new EventHandler(exit_Click);

            System.Windows.Forms.MenuItem[] childen = new System.Windows.Forms.MenuItem[] { Open, Line, Exit };
            notifyIcon.ContextMenu = new System.Windows.Forms.ContextMenu(childen);
        }
        private void MouseClick_NotifyIcon(object sender, WinForms.MouseEventArgs e)
        {
            if (e.Button == WinForms.MouseButtons.Left)
            {
                // MinToNor returns true only when the window was minimized and its handle was
                // found; otherwise HIDToNor tries the same raise-and-show, which covers a window
                // that was hidden rather than minimized.
                if (MinToNor()) return;
                HIDToNor();
            }
        }
        private void open_Click(object sender, EventArgs e)
        {
            if (MinToNor()) return;
            HIDToNor();
        }
        private void exit_Click(object sender, EventArgs e)
        {
            notifyIcon.Dispose();
            Application.Current.Shutdown();
        }

        public void MinimizeToTray()
        {
            // The icon built before is disposed first, so only one icon stays in the tray.
            notifyIcon.Dispose();
            BuildNotifyIcon();
        }
        /// <summary>
        /// Returns false without any Win32 call when the WPF state is not Minimized, and also when
        /// no window with that title exists. ShowWindow command 1 restores the window to its normal
        /// size and position.
        /// </summary>
        private bool MinToNor()
        {
            bool wState = (startWindow.WindowState == WindowState.Minimized);
            if (!wState) return wState;

            IntPtr CHIONE_CAST_MAIN = FindWindow(null, startWindow.Title);
            if (CHIONE_CAST_MAIN == IntPtr.Zero) return false;

            BringWindowToTop(CHIONE_CAST_MAIN);
            ShowWindow(CHIONE_CAST_MAIN, 1);
            return wState;
        }
        /// <summary>
        /// Unlike MinToNor, this does not check the WPF state, so it also shows a window hidden
        /// with ShowWindow 0.
        /// </summary>
        private bool HIDToNor()
        {
            IntPtr CHIONE_CAST_MAIN = FindWindow(null, startWindow.Title);
            if (CHIONE_CAST_MAIN == IntPtr.Zero) return false;
            BringWindowToTop(CHIONE_CAST_MAIN);
            ShowWindow(CHIONE_CAST_MAIN, 1);
            return true;
        }
        /// <summary>
        /// Disposes the tray icon so it does not linger, asks WinForms to start a new instance,
        /// then shuts the WPF application down.
        /// </summary>
        public void Exit()
        {
            notifyIcon.Dispose();
            WinForms.Application.Restart();
            Application.Current.Shutdown();
        }
    }
}
