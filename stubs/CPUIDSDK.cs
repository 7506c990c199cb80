// STAND-IN for the CPUID hardware-monitor SDK (a native DLL with its own driver, not available
// here). It holds only the members Cpuid/CpuidGetSet.cs calls, and does their work from the
// machine's own sensors: Linux's hwmon tree (HwmonPath). On a machine without that tree, Init
// reports a driver error and CpuidGetSet calls its hook with -1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace CYVOTRA.Cpuid
{
    public class CPUIDSDK
    {
        /// <summary>
        /// The folder whose hwmonN subfolders are read.
        /// </summary>
        public static string HwmonPath = "/sys/class/hwmon";

        public const float MAX_FLOAT = float.MaxValue;

        private const int CLASS_CPU = 4;
        private const int CLASS_MAINBOARD = 1024;
        private const int SENSOR_TEMPERATURE = 0x2000;
        private const int SENSOR_FAN = 0x3000;
        private const int SENSOR_FAN_DUTY = 0x6000;
        private static readonly string[] CpuDrivers = { "coretemp", "k10temp", "zenpower", "cpu_thermal" };

        private class Sensor
        {
            public int SensorClass;
            public string File;
            public string Name;
            public float Value = float.NaN;
            public float Min = float.NaN;
            public float Max = float.NaN;
        }

        private class Device
        {
            public int DeviceClass;
            public string Name;
            public List<Sensor> Sensors = new List<Sensor>();
        }

        private List<Device> devices = new List<Device>();

        public bool CreateInstance()
        {
            // Always true here and nothing is created, whereas the real SDK call creates its
            // native instance.
            return true;
        }

        /// <summary>
        /// Finds the chips and their sensors. errorCode 0x2 (driver error) when HwmonPath is
        /// missing.
        /// </summary>
        public bool Init(string path, string dllName, int flags, ref int errorCode, ref int extendedErrorCode)
        {
            // path, dllName and flags are ignored in this stub, whereas the real SDK uses them to
            // find and load its native DLL.
            devices = new List<Device>();
            if (!Directory.Exists(HwmonPath))
            {
                errorCode = 0x2;
                extendedErrorCode = 0;
                return false;
            }
            errorCode = 0;
            extendedErrorCode = 0;
            foreach (string folder in Directory.GetDirectories(HwmonPath, "hwmon*").OrderBy(Number))
            {
                string name = ReadText(Path.Combine(folder, "name")) ?? Path.GetFileName(folder);
                Device device = new Device { Name = name };
                device.Sensors.AddRange(FindSensors(folder, @"^temp(\d+)_input$", SENSOR_TEMPERATURE));
                device.Sensors.AddRange(FindSensors(folder, @"^fan(\d+)_input$", SENSOR_FAN));
                device.Sensors.AddRange(FindSensors(folder, @"^pwm(\d+)$", SENSOR_FAN_DUTY));
                if (CpuDrivers.Contains(name))
                    device.DeviceClass = CLASS_CPU;
                else if (device.Sensors.Any(s => s.SensorClass == SENSOR_FAN))
                    device.DeviceClass = CLASS_MAINBOARD;
                else
                    continue;
                devices.Add(device);
            }
            return true;
        }

        public void GetDllVersion(ref int version)
        {
            // Always 0 in this stub, whereas the real SDK reports the version of the DLL it
            // loaded.
            version = 0;
        }

        /// <summary>
        /// Reads every sensor's value again.
        /// </summary>
        public void RefreshInformation()
        {
            foreach (Sensor s in devices.SelectMany(d => d.Sensors))
            {
                float value = float.NaN;
                if (float.TryParse(ReadText(s.File), NumberStyles.Float, CultureInfo.InvariantCulture, out float raw))
                {
                    if (s.SensorClass == SENSOR_TEMPERATURE) value = raw / 1000f;
                    else if (s.SensorClass == SENSOR_FAN_DUTY) value = raw * 100f / 255f;
                    else value = raw;
                }
                s.Value = value;
                if (!float.IsNaN(value))
                {
                    s.Min = float.IsNaN(s.Min) ? value : Math.Min(s.Min, value);
                    s.Max = float.IsNaN(s.Max) ? value : Math.Max(s.Max, value);
                }
            }
        }

        public int GetNumberOfDevices()
        {
            return devices.Count;
        }

        public int GetDeviceClass(int device)
        {
            return device >= 0 && device < devices.Count ? devices[device].DeviceClass : 0;
        }

        public string GetDeviceName(int device)
        {
            return device >= 0 && device < devices.Count ? devices[device].Name : "";
        }

        public int GetNumberOfSensors(int device, int sensorClass)
        {
            return Sensors(device, sensorClass).Count;
        }

        /// <summary>
        /// False when there is no such sensor or its last reading failed.
        /// </summary>
        public bool GetSensorInfos(int device, int index, int sensorClass, ref int id, ref string name, ref int iValue, ref float value, ref float min, ref float max)
        {
            List<Sensor> sensors = Sensors(device, sensorClass);
            if (index < 0 || index >= sensors.Count || float.IsNaN(sensors[index].Value)) return false;
            Sensor s = sensors[index];
            id = sensorClass + index;
            name = s.Name;
            value = s.Value;
            iValue = (int)s.Value;
            min = s.Min;
            max = s.Max;
            return true;
        }

        public void Close()
        {
            devices = new List<Device>();
        }

        private List<Sensor> Sensors(int device, int sensorClass)
        {
            List<Device> all = devices;
            if (device < 0 || device >= all.Count) return new List<Sensor>();
            return all[device].Sensors.Where(s => s.SensorClass == sensorClass).ToList();
        }

        /// <summary>
        /// The files in folder that fit pattern, in the order of their number; each is named by
        /// its _label file, else by its stem ("temp1" for temp1_input).
        /// </summary>
        private static IEnumerable<Sensor> FindSensors(string folder, string pattern, int sensorClass)
        {
            return Directory.GetFiles(folder)
                .Select(f => new { File = f, Match = Regex.Match(Path.GetFileName(f), pattern) })
                .Where(x => x.Match.Success)
                .OrderBy(x => int.Parse(x.Match.Groups[1].Value))
                .Select(x =>
                {
                    string stem = Path.GetFileName(x.File).Replace("_input", "");
                    string label = ReadText(Path.Combine(folder, stem + "_label"));
                    return new Sensor { SensorClass = sensorClass, File = x.File, Name = string.IsNullOrEmpty(label) ? stem : label };
                });
        }

        private static int Number(string folder)
        {
            Match m = Regex.Match(Path.GetFileName(folder), @"\d+$");
            return m.Success ? int.Parse(m.Value) : 0;
        }

        private static string ReadText(string file)
        {
            try
            {
                return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
