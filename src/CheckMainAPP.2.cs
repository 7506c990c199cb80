/*
 * Finds another top-level window by its exact title and asks it to quit when the start window is
 * wrapped. It then offers hide, minimize and close actions on the start window itself. Every
 * native call locates its window by title through FindWindow, so handles are looked up fresh on
 * each call rather than kept.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;

using System.Windows;

using CYVOTRA.Page;
using CYVOTRA.Note;
using CYVOTRA.Class;

namespace CYVOTRA
{
    public class CheckMainAPP
    {
        [DllImport("USER32.DLL", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool CloseWindow(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool BringWindowToTop(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern Int32 PostMessage(IntPtr hWnd, Int32 Msg, Int32 wParam, Int32 lParam);

        string LogoAPP = "PELVONOR-CHIONE-CAST-LITE";
        string MainAPP = "CHIONE CAST LITE";
        private StartWindow startWindow = null;

        /// <summary>
        /// Throws InvalidCastException unless the window passed in is a StartWindow, because later
        /// calls read its Title and Visibility.
        /// </summary>
        public CheckMainAPP(Window window)
        {
            startWindow = (StartWindow)window;

            IntPtr LOGO = FindWindow(null, LogoAPP);
            Console.WriteLine("CHIONE CAST {0}", LOGO);
            if (LOGO != IntPtr.Zero)
            {
                // 0x12 is the Win32 WM_QUIT code; PostMessage only queues it and returns without
                // waiting for the target to exit.
                PostMessage(LOGO, 0x12, 0, 0);
            }
            // The window is looked up again because it may already be gone after the post; Win32
            // CloseWindow minimizes a window rather than destroying it.
            LOGO = FindWindow(null, LogoAPP);
            CloseWindow(LOGO);
        }
        /// <summary>
        /// n picks the action. 1 hides the window (ShowWindow 0), but only while the WPF window is
        /// Visible and its handle is found. 2 minimizes it (6) if found. 3 closes it through WPF.
        /// Any other value does nothing.
        /// </summary>
        public void WindowSize(int n)
        {
            IntPtr CYVOTRA = FindWindow(null, startWindow.Title);
            switch (n)
            {
                case 1:
                    {
                        if (startWindow.Visibility != Visibility.Visible) break;
                        if (CYVOTRA == IntPtr.Zero) break;
                        ShowWindow(CYVOTRA, 0);
                    }
                    break;

                case 2:
                    {
                        if (CYVOTRA == IntPtr.Zero) break;
                        ShowWindow(CYVOTRA, 6);
                    }
                    break;

                case 3:
                    {
                        startWindow.Close();
                    }
                    break;
            }
        }
    }
}
