/*
 * Acts on top-level windows found by their exact title through user32 calls. The constructor posts
 * a quit message to the window titled LogoAPP. Only reports and shows an existing window titled
 * MainAPP. WindowSize acts on the StartWindow passed to the constructor. Changing either title
 * string breaks these lookups.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Runtime;
using CYVOTRA.Page;
using Microsoft.Win32;

using System.Net.NetworkInformation;

using System.Timers;
using System.IO.Ports;




namespace CYVOTRA
{
    public class CheckMainAPP
    {
        private StartWindow startWindow;

        public CheckMainAPP(Window window)
        {
            // The cast throws InvalidCastException unless the window passed in is a StartWindow,
            // and WindowSize relies on this field.
            startWindow = (StartWindow)window;

            //APP
            IntPtr thWndMain = FindWindow(null, LogoAPP);
            //SHOW MAIN
            Console.WriteLine("CHIONE CAST {0}", thWndMain);
            if (thWndMain != IntPtr.Zero)
            {
                PostMessage(thWndMain, 18, 0, 0);
            }
            //CLOSE LOGO
            thWndMain = FindWindow(null, LogoAPP);
            CloseWindow(thWndMain);

        }

        [DllImport("USER32.DLL", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool CloseWindow(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool BringWindowToTop(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Field initializers run before the constructor body, so both titles are already set when
        /// the constructor uses LogoAPP even though they are declared below it.
        /// </summary>
        private string LogoAPP = "PELVONOR-CHIONE-CAST-LITE";
        private string MainAPP = "CHIONE CAST LITE";

        public void WindowSize(int n)
        {
            IntPtr thWndMain = FindWindow(null, startWindow.Title);

            // n picks the action: 1 hides the window, 2 passes 6 (SW_MINIMIZE), 3 closes the WPF
            // window, and any other value does nothing.
            switch (n)
            {
                case 1:
                    //最小化
                    if (startWindow.Visibility != Visibility.Visible)
                        return;
                    if (thWndMain == IntPtr.Zero)
                        return;
                    
                    // 0 is SW_HIDE, which takes the window off the screen and the taskbar; the
                    // check above skips this when WPF already reports the window as not visible.
                    ShowWindow(thWndMain, 0);
                    break;
                case 2:
                    //還原
                    if (thWndMain == IntPtr.Zero)
                        return;
                    ShowWindow(thWndMain, 6);
                    break;
                case 3:
                    //關閉
                    startWindow.Close();
                    break;
            }
        }

        public bool Only() {

            bool find = false;

            //APP
            IntPtr thWndMain = FindWindow(null, MainAPP);
            // A non-zero handle means a window titled MainAPP already exists, so it is shown with
            // 1 (SW_SHOWNORMAL) and the method returns true.
            if (thWndMain != IntPtr.Zero)
            {
                ShowWindow(thWndMain, 1); 
                find = true;
            }

            //LOGO
            thWndMain = FindWindow(null, LogoAPP);
            if (thWndMain != IntPtr.Zero)
            {
                // As in the constructor, 18 (WM_QUIT) ends the logo window; CloseWindow would only
                // minimize it.
                PostMessage(thWndMain, 18, 0, 0);
            }

            return find;
        }
    }
}
