using HidSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALLERIA_M4.Usb
{
    /// <summary>
    /// Lists the HID devices now connected and picks those with the cooler's product id.
    /// </summary>
    public class ClassUSBOnline
    {
        /// <summary>
        /// Every HID device GetOnline found.
        /// </summary>
        public List<HidDevice> USBHID_all = new List<HidDevice>();
        /// <summary>
        /// The devices GetUSB_find kept, handed to ClassUSBPort.Init.
        /// </summary>
        public List<HidDevice> USBHID_bc = new List<HidDevice>();

        public void GetOnline()
        {
            USBHID_all = DeviceList.Local.GetHidDevices().ToList();
        }

        /// <summary>
        /// pid is the product id in hex, e.g. "B533".
        /// </summary>
        public void GetUSB_find(string pid)
        {
            int productId = Convert.ToInt32(pid, 16);
            USBHID_bc = USBHID_all.Where(d => d.ProductID == productId).ToList();
        }
    }
}
