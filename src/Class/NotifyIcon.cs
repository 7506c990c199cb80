/*
 * Puts a Windows Forms tray icon in front of the WPF StartWindow. A left click or the OPEN item
 * brings the window back, and EXIT disposes the icon and shuts the WPF application down. Both
 * restore paths look up the window's native handle by its title and raise it with ShowWindow(1);
 * MinToNor does so only when WPF reports the window minimized. The notifyIcon field holds the
 * single live icon, which MinimizeToTray and Exit dispose.
 */
using CYVOTRA.Page;
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Application;
using System.Runtime.InteropServices;

namespace CYVOTRA.Class
{
    public class NotifyIcon
    {
        StartWindow startWindow;
        System.Windows.Forms.NotifyIcon notifyIcon;

        [DllImport("USER32.DLL", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool BringWindowToTop(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool CloseWindow(IntPtr hWnd);

        public NotifyIcon(Window window)
        {
            startWindow = (StartWindow)window;
            // BuildNotifyIcon reads startWindow.Title for the tooltip, so the field must be
            // assigned before this call.
            BuildNotifyIcon();
        }

        public void BuildNotifyIcon()
        {
            notifyIcon = new System.Windows.Forms.NotifyIcon();
            notifyIcon.Text = startWindow.Title;
            // The Icon constructor picks the image in the .ico file whose size is closest to 40 by
            // 40.
            using (System.IO.Stream iconStream = System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/Img/CYVOTRA_LOGO.ico")).Stream)
                notifyIcon.Icon = new System.Drawing.Icon(iconStream,40,40);
            notifyIcon.Visible = true;
            notifyIcon.MouseClick += MouseClick_NotifyIcon;
            MenuItem open = new MenuItem("OPEN");
            open.Click += open_Click;
            // A Windows Forms MenuItem whose text is "-" is drawn as a separator line between OPEN
            // and EXIT.
            MenuItem line = new MenuItem("-");
            MenuItem quit = new MenuItem("EXIT");
            quit.Click += exit_Click;

            MenuItem[] items = new[] { open, line, quit };
            notifyIcon.ContextMenu = new System.Windows.Forms.ContextMenu(items);

        }
        private void MouseClick_NotifyIcon(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // A minimized window is restored by MinToNor; otherwise HIDToNor shows it with
            // SW_SHOWNORMAL, which also brings back a window hidden with SW_HIDE.
            if (MinToNor()) return;
            HIDToNor();
        }

        private void open_Click(object sender, EventArgs e)
        {
            if (MinToNor()) return;
            HIDToNor();
            
        }
        private void exit_Click(object sender, EventArgs e)
        {          
            // The icon is disposed before Shutdown so it leaves the tray at once; a tray icon that
            // is never disposed can stay visible after the process ends.
            notifyIcon.Dispose();
            Application.Current.Shutdown();
        }

        public void MinimizeToTray()
        {
            // The icon built before is disposed first, so only one icon stays in the tray.
            notifyIcon.Dispose();
            BuildNotifyIcon();        
        }

        private bool MinToNor()
        {   
            bool minstatus = startWindow.WindowState == System.Windows.WindowState.Minimized;
            // When the window is not minimized this returns false without touching it, so the
            // caller falls through to HIDToNor.
            if (!minstatus) return minstatus;
            IntPtr thWndMain = FindWindow(null, startWindow.Title);
            if (thWndMain == IntPtr.Zero)
                return false;
            BringWindowToTop(thWndMain);
            ShowWindow(thWndMain, 1);
            return minstatus;
        }

        private bool HIDToNor()
        {
            IntPtr thWndMain = FindWindow(null, startWindow.Title);
            if (thWndMain == IntPtr.Zero)
                return false;
            BringWindowToTop(thWndMain);
            ShowWindow(thWndMain, 1);
            return true;
        }

        public void Exit()
        {          
            notifyIcon.Dispose();
            System.Windows.Forms.Application.Restart();
            Application.Current.Shutdown();
        }
    }
}
