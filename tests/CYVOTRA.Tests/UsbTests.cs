/*
 * Drives ClassUSBOnline and ClassUSBPort through FakeHid devices, so every report they exchange
 * can be set and checked in memory. The first test follows discovery, then opening, then a
 * firmware query, in that order. The others check that a frame reaches the device unchanged, and
 * that calls still return without throwing when no matching device exists.
 */
using DALLERIA_M4.Usb;
using HidSharp;
using System.Collections.Generic;
using Xunit;

namespace CYVOTRA.Tests
{
    public class UsbTests
    {
        // As StartWindow.UsbOnline joins them: GetUSB_find, Init with its result, then 30H.
        [Fact]
        public void FindsTheCoolerOpensItAndReadsTheFirmwareVersion()
        {
            // Reply is preset so that bytes 2 and 3 (1 and 5) can be checked in what USB_30H
            // returns.
            var cooler = new FakeHid(0xB533) { Reply = new byte[] { 0, 0x30, 1, 5, 0, 0, 0, 0, 0 } };
            // The 0x1111 device is listed first, so the test shows that a non-matching product ID
            // is dropped.
            var online = new ClassUSBOnline { USBHID_all = new List<HidDevice> { new FakeHid(0x1111), cooler } };
            var port = new ClassUSBPort();

            online.GetUSB_find("B533");
            Assert.Equal(new HidDevice[] { cooler }, online.USBHID_bc);
            Assert.True(port.Init(online.USBHID_bc, "B533"));
            Assert.Same(cooler, port.uSBHID_Port);

            byte[] reply = port.USB_30H();
            // The 30H request is expected to be a nine-byte report: zeros with 0x30 in byte 1.
            Assert.Equal(new byte[] { 0, 0x30, 0, 0, 0, 0, 0, 0, 0 }, cooler.Written[0]);
            Assert.Equal(1, reply[2]);
            Assert.Equal(5, reply[3]);
        }

        [Fact]
        public void AFanFrameReachesTheDeviceByteForByte()
        {
            var cooler = new FakeHid(0xB533);
            var port = new ClassUSBPort();
            port.Init(new List<HidDevice> { cooler }, "B533");

            byte[] frame = { 0x00, 0x61, 0xFF, 0x80, 0x00, 0x00, 0x00, 0x00, 0x00 };
            port.USB_61H(frame);

            // Written must hold exactly one report equal to frame, so any extra or altered report
            // fails.
            Assert.Equal(new[] { frame }, cooler.Written);
        }

        // Frames go out before any cooler is found and after it is unplugged.
        [Fact]
        public void WithNoDeviceInitFailsAndSendsThrowNothing()
        {
            var port = new ClassUSBPort();

            Assert.False(port.Init(new List<HidDevice> { new FakeHid(0x1111) }, "B533"));
            Assert.Null(port.uSBHID_Port);
            // Even without an open port, USB_30H is expected to return a nine-byte array.
            Assert.Equal(9, port.USB_30H().Length);
            port.USB_60H(new byte[9]);
            port.USB_63H(new byte[9]);
        }
    }
}
