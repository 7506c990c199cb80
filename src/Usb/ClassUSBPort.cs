using HidSharp;
using System;
using System.Collections.Generic;

namespace DALLERIA_M4.Usb
{
    /// <summary>
    /// The open connection to the cooler. Every command is one 9-byte output report (report id 0,
    /// the command byte, then its data) answered by one input report.
    /// </summary>
    public class ClassUSBPort
    {
        public HidDevice uSBHID_Port;
        private HidStream stream;
        private readonly object sendLock = new object();

        /// <summary>
        /// Opens the first device in the list with the product id pid (hex). Returns whether one
        /// is open; an earlier connection is closed first.
        /// </summary>
        public bool Init(List<HidDevice> devices, string pid)
        {
            int productId = Convert.ToInt32(pid, 16);
            lock (sendLock)
            {
                stream?.Dispose();
                stream = null;
                uSBHID_Port = null;
                foreach (HidDevice device in devices)
                {
                    if (device.ProductID == productId && device.TryOpen(out HidStream opened))
                    {
                        uSBHID_Port = device;
                        stream = opened;
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Asks for the firmware version; bytes 2 and 3 of the reply hold it.
        /// </summary>
        public byte[] USB_30H()
        {
            return Send(new byte[] { 0x00, 0x30, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        }

        /// <summary>Lights.</summary>
        public byte[] USB_60H(byte[] frame) { return Send(frame); }
        /// <summary>Fan speed gauge.</summary>
        public byte[] USB_61H(byte[] frame) { return Send(frame); }
        /// <summary>Pump speed gauge.</summary>
        public byte[] USB_62H(byte[] frame) { return Send(frame); }
        /// <summary>Temperature digits.</summary>
        public byte[] USB_63H(byte[] frame) { return Send(frame); }

        /// <summary>
        /// Writes the frame and returns the device's reply. With no device open, or once it is
        /// unplugged, nothing is sent and the reply is all zeros.
        /// </summary>
        private byte[] Send(byte[] frame)
        {
            lock (sendLock)
            {
                if (stream != null)
                {
                    try
                    {
                        stream.Write(frame);
                        return stream.Read();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return new byte[frame.Length];
        }
    }
}
