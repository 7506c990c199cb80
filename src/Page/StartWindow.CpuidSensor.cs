/*
 * Turns gauge readings into five-byte bit patterns, and runs the endless sensor loop that feeds
 * fan, pump and CPU temperature values onward. Each pass of CpuidSensor copies the latest lists
 * from cpuid and passes the values of the fan and pump sensors chosen by name in user.c to
 * TempLevel and TempLevel2. It then updates TextBlock_MenuItem_Fan and TextBlock_MenuItem_Pump
 * through the dispatcher and hands the CPU temperature to SetCpuTemp before waiting CpuDelay.
 * SpeedGaugeBytes reads user.c.Display on every call, so a settings change applies on the next
 * call.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using CYVOTRA.Cpuid;
using CYVOTRA;
using CYVOTRA.Class;
using CYVOTRA.Note;
using CYVOTRA.Lcd;
using CYVOTRA.Page;

namespace CYVOTRA.Page
{
    /// <summary>
    /// StartWindow.xaml 的互動邏輯
    /// </summary>
    public partial class StartWindow : Window
    {
        /// <summary>
        /// Maps v to one of 20 steps of five units: 0 to 5 is step 0, 6 to 10 is step 1, and so on
        /// up to 96 to 100 as step 19. Step s lands in byte s/8 at mask 0x80 &gt;&gt; (s%8), so
        /// bits run rightward from the high bit of byte 0, and bytes 3 and 4 always stay zero. For
        /// example, v = 42 is step 8, which gives byte 1 = 0x80. An input of -1, below 0 or above
        /// 100, or a Display other than 0 or 1, gives five zero bytes.
        /// </summary>
        private byte[] SpeedGaugeBytes(int v)
        {
            byte[] temp = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };
            if(v== -1) return temp;
            else
            {
                //deg c
                if (user.c.Display == 0)
                {
                    switch (v)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5: temp = new byte[] { 0x80, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10: temp = new byte[] { 0x40, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15: temp = new byte[] { 0x20, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20: temp = new byte[] { 0x10, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25: temp = new byte[] { 0x08, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30: temp = new byte[] { 0x04, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35: temp = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40: temp = new byte[] { 0x01, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 41:
                        case 42:
                        case 43:
                        case 44:
                        case 45: temp = new byte[] { 0x00, 0x80, 0x00, 0x00, 0x00 }; break;
                        case 46:
                        case 47:
                        case 48:
                        case 49:
                        case 50: temp = new byte[] { 0x00, 0x40, 0x00, 0x00, 0x00 }; break;
                        case 51:
                        case 52:
                        case 53:
                        case 54:
                        case 55: temp = new byte[] { 0x00, 0x20, 0x00, 0x00, 0x00 }; break;
                        case 56:
                        case 57:
                        case 58:
                        case 59:
                        case 60: temp = new byte[] { 0x00, 0x10, 0x00, 0x00, 0x00 }; break;
                        case 61:
                        case 62:
                        case 63:
                        case 64:
                        case 65: temp = new byte[] { 0x00, 0x08, 0x00, 0x00, 0x00 }; break;
                        case 66:
                        case 67:
                        case 68:
                        case 69:
                        case 70: temp = new byte[] { 0x00, 0x04, 0x00, 0x00, 0x00 }; break;
                        case 71:
                        case 72:
                        case 73:
                        case 74:
                        case 75: temp = new byte[] { 0x00, 0x02, 0x00, 0x00, 0x00 }; break;
                        case 76:
                        case 77:
                        case 78:
                        case 79:
                        case 80: temp = new byte[] { 0x00, 0x01, 0x00, 0x00, 0x00 }; break;
                        case 81:
                        case 82:
                        case 83:
                        case 84:
                        case 85: temp = new byte[] { 0x00, 0x00, 0x80, 0x00, 0x00 }; break;
                        case 86:
                        case 87:
                        case 88:
                        case 89:
                        case 90: temp = new byte[] { 0x00, 0x00, 0x40, 0x00, 0x00 }; break;
                        case 91:
                        case 92:
                        case 93:
                        case 94:
                        case 95: temp = new byte[] { 0x00, 0x00, 0x20, 0x00, 0x00 }; break;
                        case 96:
                        case 97:
                        case 98:
                        case 99:
                        case 100: temp = new byte[] { 0x00, 0x00, 0x10, 0x00, 0x00 }; break;
                        default: temp = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 }; break;
                    }
                }
                //deg f
                if (user.c.Display == 1)
                {
                    switch (v)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5: temp = new byte[] { 0x80, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10: temp = new byte[] { 0xC0, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15: temp = new byte[] { 0xE0, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20: temp = new byte[] { 0xF0, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25: temp = new byte[] { 0xF8, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30: temp = new byte[] { 0xFC, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35: temp = new byte[] { 0xFE, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40: temp = new byte[] { 0xFF, 0x00, 0x00, 0x00, 0x00 }; break;
                        case 41:
                        case 42:
                        case 43:
                        case 44:
                        case 45: temp = new byte[] { 0xFF, 0x80, 0x00, 0x00, 0x00 }; break;
                        case 46:
                        case 47:
                        case 48:
                        case 49:
                        case 50: temp = new byte[] { 0xFF, 0xC0, 0x00, 0x00, 0x00 }; break;
                        case 51:
                        case 52:
                        case 53:
                        case 54:
                        case 55: temp = new byte[] { 0xFF, 0xE0, 0x00, 0x00, 0x00 }; break;
                        case 56:
                        case 57:
                        case 58:
                        case 59:
                        case 60: temp = new byte[] { 0xFF, 0xF0, 0x00, 0x00, 0x00 }; break;
                        case 61:
                        case 62:
                        case 63:
                        case 64:
                        case 65: temp = new byte[] { 0xFF, 0xF8, 0x00, 0x00, 0x00 }; break;
                        case 66:
                        case 67:
                        case 68:
                        case 69:
                        case 70: temp = new byte[] { 0xFF, 0xFC, 0x00, 0x00, 0x00 }; break;
                        case 71:
                        case 72:
                        case 73:
                        case 74:
                        case 75: temp = new byte[] { 0xFF, 0xFE, 0x00, 0x00, 0x00 }; break;
                        case 76:
                        case 77:
                        case 78:
                        case 79:
                        case 80: temp = new byte[] { 0xFF, 0xFF, 0x00, 0x00, 0x00 }; break;
                        case 81:
                        case 82:
                        case 83:
                        case 84:
                        case 85: temp = new byte[] { 0xFF, 0xFF, 0x80, 0x00, 0x00 }; break;
                        case 86:
                        case 87:
                        case 88:
                        case 89:
                        case 90: temp = new byte[] { 0xFF, 0xFF, 0xC0, 0x00, 0x00 }; break;
                        case 91:
                        case 92:
                        case 93:
                        case 94:
                        case 95: temp = new byte[] { 0xFF, 0xFF, 0xE0, 0x00, 0x00 }; break;
                        case 96:
                        case 97:
                        case 98:
                        case 99:
                        case 100: temp = new byte[] { 0xFF, 0xFF, 0xF0, 0x00, 0x00 }; break;
                        default: temp = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 }; break;
                    }
                }
                // Every path builds a new array, so a caller can keep or change the result without
                // affecting later calls.
                return temp;
            }
        }

        /// <summary>
        /// 取得FAN 及 PUMP 速度
        /// </summary>
        private async void CpuidSensor()
        {
            // The flags live outside the loop, so a pass with both sensor lists empty skips the
            // reset below and reuses the previous pass's values. On the very first pass they start
            // true, so "-" is not shown before any sensor appears.
            bool FanNameFind = true;
            bool PumpNameFind = true;
            // Nothing in the loop breaks out, so it runs until an exception escapes. Each pass
            // ends with an await, so the caller is not blocked between passes.
            while (true)
            {
                // Re-read on every pass, so lists that cpuid replaces are picked up on the next
                // pass.
                FanRPM = cpuid.ListSensorFan;           //RPM
                FanPWM = cpuid.ListSensorFanPWM;        //PWM
                sENSORcpuTEM = cpuid.sENSORcpuTEM;      //CPU

                // The names are read once per pass, so a name change takes effect on the next
                // pass, while the switches are read live for each item.
                string FanName = user.c.FanSpeedName;
                string PumpName = user.c.PumpSpeedName;
                // A pass that scans sensors starts with both flags cleared, so a configured name
                // that no sensor matches shows "-".
                if (FanRPM.Count + FanPWM.Count > 0) { FanNameFind = false; PumpNameFind = false; }

                // When the total sensor count changes, for example from 3 to 4 as a new fan
                // appears, NotifyIcon is called once and the new count is stored, so that call
                // runs only on a change, not on every pass.
                if (MenuFanTotal != FanRPM.Count + FanPWM.Count)
                {
                    MenuFanTotal = FanRPM.Count + FanPWM.Count;
                    NotifyIcon();
                }
                // Names are matched with case-sensitive Equals. A sensor whose name matches both
                // the fan and the pump setting drives both TempLevel and TempLevel2.
                foreach (var item in FanRPM)
                {
                    float val = item.Value;
                    if (user.c.FanSpeedSwich)
                    {
                        // With an empty FanSpeedName, a sensor named "" would still match here,
                        // but the Length check below then leaves the label text as it was.
                        if (item.sensorName.Equals(FanName))
                        {
                            TempLevel(val);
                            FanNameFind = true;

                            // Invoke blocks until the UI thread has set the text, because a WPF
                            // control may only be changed on the thread that owns it.
                            Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                            {
                                if(user.c.FanSpeedName.Length>0) TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;    
                            }));

                        }
                    }
                    else FanNameFind = false;

                    // The switch is checked again for each item. When it is off, the flag is
                    // forced false on every item, so the label shows "-" even if a name would
                    // match.
                    if (user.c.PumpSpeedSwich)
                    {
                        if (item.sensorName.Equals(PumpName))
                        {
                            TempLevel2(val);
                            PumpNameFind = true;

                            Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                            {
                                if (user.c.PumpSpeedName.Length > 0) TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
                            }));

                        }
                    }
                    else PumpNameFind = false;
                }
                // PWM readings go through the same name match as RPM readings, so a configured
                // name may refer to either kind. When both lists hold the name, the PWM value is
                // the last one passed on in the pass.
                foreach (var item in FanPWM)
                {
                    float val = item.Value;
                    if (user.c.FanSpeedSwich)
                    {
                        if (item.sensorName.Equals(FanName))
                        {
                            TempLevel(val);
                            FanNameFind = true;

                            Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                            {
                                if (user.c.FanSpeedName.Length > 0) TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;
                            }));
                        }
                    }
                    else FanNameFind = false;

                    if (user.c.PumpSpeedSwich)
                    {
                        if (item.sensorName.Equals(PumpName))
                        {
                            TempLevel2(val);
                            PumpNameFind = true;

                            Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                            {
                                if (user.c.PumpSpeedName.Length > 0) TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
                            }));
                        }
                    }
                    else PumpNameFind = false;
                }
                // A flag still false after both lists shows "-": the switch is off, or no sensor
                // matched the configured name.
                Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                {
                    if (!FanNameFind)
                    {
                        TextBlock_MenuItem_Fan.Text = "-";
                    }
                    if (!PumpNameFind)
                    {
                        TextBlock_MenuItem_Pump.Text = "-";
                    }
                }));

                // Needs cpuid.sENSORcpuTEM to be non-null on every pass; a null here throws and
                // ends the loop.
                Trace.WriteLine(string.Format(" {0} {1} {2}", sENSORcpuTEM.deviceName, sENSORcpuTEM.sensorName, sENSORcpuTEM.Value));
                SetCpuTemp(sENSORcpuTEM.Value);
                // CpuDelay sets the wait between passes. The time spent inside the pass adds to
                // it, so the real period is a little longer.
                await Task.Delay(CpuDelay);
            }
        }
    }
}
