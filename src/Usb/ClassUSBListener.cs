using HidSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DALLERIA_M4.Usb
{
    /// <summary>
    /// Tells which HID devices came and went since it last looked. The window calls StartListen
    /// on every WM_DEVICECHANGE it receives.
    /// </summary>
    public class ClassUSBListener
    {
        /// <summary>
        /// vid and pid as four hex digits, port the device path, plug 1 for an arrival and 0 for a
        /// removal.
        /// </summary>
        public delegate void ListenHook(string vid, string pid, string port, int plug);

        private readonly ListenHook hook;
        /// <summary>
        /// Its USBHID_all holds the devices seen last.
        /// </summary>
        private readonly ClassUSBOnline online = new ClassUSBOnline();

        public ClassUSBListener(Window window, ListenHook hook)
        {
            this.hook = hook;
            online.GetOnline();
        }

        public void StartListen()
        {
            List<HidDevice> before = online.USBHID_all;
            online.GetOnline();
            List<HidDevice> now = online.USBHID_all;
            foreach (HidDevice device in now.Where(d => !before.Any(b => b.DevicePath == d.DevicePath)))
                Call(device, 1);
            foreach (HidDevice device in before.Where(b => !now.Any(d => d.DevicePath == b.DevicePath)))
                Call(device, 0);
        }

        private void Call(HidDevice device, int plug)
        {
            hook?.Invoke(device.VendorID.ToString("X4"), device.ProductID.ToString("X4"), device.DevicePath, plug);
        }
    }
}
