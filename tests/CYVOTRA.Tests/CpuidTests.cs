/*
 * Drives CpuidGetSet against hand-made hwmon chip folders under a fresh temp directory, pointing
 * the static CPUIDSDK.HwmonPath at them before each Init. Hook values are gathered in a blocking
 * queue, so a test can wait for them with a timeout, and the fan list is polled until the
 * background loop fills it.
 */
using CYVOTRA.Cpuid;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace CYVOTRA.Tests
{
    // CPUIDSDK's folder setting is static, so these run one after the other in one class.
    public class CpuidTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps each test's chip folders apart and lets Dispose
        /// delete them as one tree.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "cyvotra-hwmon-" + Guid.NewGuid().ToString("N"));
        readonly CpuidGetSet cpuid = new CpuidGetSet();
        readonly BlockingCollection<int> hooks = new BlockingCollection<int>();

        public CpuidTests()
        {
            cpuid.hook = i => hooks.Add(i);
        }

        public void Dispose()
        {
            // StartBhook is cleared before the folders are deleted.
            cpuid.StartBhook = false;
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        void Chip(string folder, params string[] files)
        {
            string dir = Path.Combine(root, folder);
            Directory.CreateDirectory(dir);
            // Arguments come in file-name and content pairs; the trailing newline imitates sysfs
            // and is trimmed when the stub reads the file.
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1] + "\n");
        }

        // As StartWindow uses it: hook, Init, then the lists its polling loop reads.
        [Fact]
        public void ReadsTheCpuTemperatureAndTheBoardFans()
        {
            // acpitz is not in the CPU driver list and has no fan file, so Init leaves this chip
            // out.
            Chip("hwmon0", "name", "acpitz", "temp1_input", "27800");
            Chip("hwmon1", "name", "coretemp", "temp1_input", "45500", "temp1_label", "Package id 0");
            Chip("hwmon2", "name", "nct6775", "fan1_input", "1200", "fan1_label", "CPU Fan", "pwm1", "128", "pwm1_enable", "2");
            CPUIDSDK.HwmonPath = root;

            cpuid.Init();

            Assert.True(hooks.TryTake(out int hook, 10000));
            Assert.Equal(1, hook);
            var clock = Stopwatch.StartNew();
            while (cpuid.ListSensorFan.Count == 0 && clock.ElapsedMilliseconds < 10000) Thread.Sleep(50);

            // 45500 millidegrees divided by 1000 gives 45.5, and the name comes from temp1_label.
            Assert.Equal(45.5f, cpuid.sENSORcpuTEM.Value);
            Assert.Equal("Package id 0", cpuid.sENSORcpuTEM.sensorName);
            var fan = Assert.Single(cpuid.ListSensorFan);
            Assert.Equal(("CPU Fan", 1200f), (fan.sensorName, fan.Value));
            var duty = Assert.Single(cpuid.ListSensorFanPWM);
            // A pwm value of 128 scales to 128 × 100 / 255 ≈ 50.196, which is 50.2 at one decimal.
            Assert.Equal(50.2f, duty.Value, 1);
        }

        [Fact]
        public void AMissingSensorFolderGivesHookMinusOneAndNoPolling()
        {
            CPUIDSDK.HwmonPath = Path.Combine(root, "missing");

            cpuid.Init();

            Assert.True(hooks.TryTake(out int hook, 10000));
            Assert.Equal(-1, hook);
            Assert.False(hooks.TryTake(out _, 1000));
            Assert.Empty(cpuid.ListSensorFan);
        }
    }
}
