/*
 * Simulates a HID device for tests that never touch real hardware. The device and each stream it
 * opens share two fields: Written collects every output report, and Reply supplies the bytes for
 * every read. A test sets Reply before the code under test reads, then inspects Written
 * afterwards. Because streams read Reply live, a change made after opening still reaches the next
 * read.
 */
using HidSharp;
using System;
using System.Collections.Generic;

namespace CYVOTRA.Tests
{
    /// <summary>
    /// A HID device in memory: it keeps each report written to it and answers with Reply.
    /// </summary>
    class FakeHid : HidDevice
    {
        readonly int pid;
        public readonly List<byte[]> Written = new List<byte[]>();
        public byte[] Reply = new byte[9];

        public FakeHid(int pid) { this.pid = pid; }

        /// <summary>
        /// Built from pid as four uppercase hex digits, so pid 0xB533 gives "fake-B533".
        /// </summary>
        public override string DevicePath => "fake-" + pid.ToString("X4");
        public override int ProductID => pid;
        public override int VendorID => 0x1234;
        public override int ReleaseNumberBcd => 0;
        public override string GetFileSystemName() => DevicePath;
        /// <summary>
        /// Nine bytes matches the frames the tests send and the default length of Reply.
        /// </summary>
        public override int GetMaxInputReportLength() => 9;
        public override int GetMaxOutputReportLength() => 9;
        /// <summary>
        /// There are no feature reports: the length is zero and the stream's feature calls throw
        /// NotSupportedException.
        /// </summary>
        public override int GetMaxFeatureReportLength() => 0;
        /// <summary>
        /// Every open returns a new Stream bound to this device, so all streams share Written and
        /// Reply.
        /// </summary>
        protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig) => new Stream(this);

        class Stream : HidStream
        {
            readonly FakeHid device;
            public Stream(FakeHid device) : base(device) { this.device = device; }
            public override int ReadTimeout { get; set; }
            public override int WriteTimeout { get; set; }
            public override void GetFeature(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override void SetFeature(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override int Read(byte[] buffer, int offset, int count)
            {
                // Copies at most count bytes, so a Reply shorter than the buffer gives a short
                // read. Reply is never consumed, so each read returns the same bytes.
                int n = Math.Min(count, device.Reply.Length);
                Array.Copy(device.Reply, 0, buffer, offset, n);
                return n;
            }
            public override void Write(byte[] buffer, int offset, int count)
            {
                // The slice is copied, so a caller that later reuses its buffer cannot alter a
                // recorded report.
                byte[] report = new byte[count];
                Array.Copy(buffer, offset, report, 0, count);
                device.Written.Add(report);
            }
        }
    }
}
