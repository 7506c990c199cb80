/*
 * Drives the window's periodic sensor readout and turns 0 to 100 values into byte patterns.
 * TaskGetCpuTemperature loops without end, reading the fan RPM, fan PWM and CPU temperature
 * sensors from cpuid on each pass. For the fan and pump, it shows the value of the sensor whose
 * name matches the user's chosen name, or puts "-" on the label when none matched. It then passes
 * the CPU temperature to SetCpuTemp and waits CpuDelay. Labels are only written through
 * Dispatcher.Invoke, and SpeedGaugeBytes picks a single-bit or a filled pattern by user.c.Display.
 */
using CYVOTRA.Class;
using CYVOTRA.Note;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Application = System.Windows.Application;
using Window = System.Windows.Window;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using RadioButton = System.Windows.Controls.RadioButton;
using CheckBox = System.Windows.Controls.CheckBox;
using Panel = System.Windows.Controls.Panel;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using CYVOTRA.Cpuid;
using System.Windows.Threading;
using System.Windows.Media.TextFormatting;

namespace CYVOTRA.Page
{
    public partial class StartWindow : Window
    {
        /// <summary>
        /// Maps v to five bytes in bands of five: 0–5 is the first band, 6–10 the second, up to
        /// 96–100, the twentieth. Each band moves one bit to the right, starting at the top bit of
        /// byte 0. Display 0 sets only that band's bit, and Display 1 sets it and every bit before
        /// it. v = -1, a value outside 0–100, or a Display other than 0 or 1 each give five zero
        /// bytes, and bytes 3 and 4 are zero in every case.
        /// </summary>
        private byte[] SpeedGaugeBytes(int v) {
            // Starts as five zero bytes, which is what is returned whenever no case below assigns
            // a new array.
            byte[] d = new byte[5];
            
            //Temp
            if (v == -1) { return d; }

            //C
            if (user.c.Display == 0)
            {
                // Single-bit table. Example: v = 43 falls in 41–45, the ninth band, so byte 1 gets
                // 0x80 and every other byte stays zero.
                switch (v)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        // The first band holds six values, one more than each other band, because
                        // 0 is included.
                        d = new byte[5] { 0x80, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        d = new byte[5] { 0x40, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                        d = new byte[5] { 0x20, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        d = new byte[5] { 0x10, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                        d = new byte[5] { 0x08, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                        d = new byte[5] { 0x04, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                        d = new byte[5] { 0x02, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                        // 36–40 is the eighth band and uses the lowest bit of byte 0; the next
                        // band carries on at the top bit of byte 1.
                        d = new byte[5] { 0x01, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                        d = new byte[5] { 0x00, 0x80, 0x00, 0x00, 0x00 };
                        break;
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                        d = new byte[5] { 0x00, 0x40, 0x00, 0x00, 0x00 };
                        break;
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        d = new byte[5] { 0x00, 0x20, 0x00, 0x00, 0x00 };
                        break;
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                    case 60:
                        d = new byte[5] { 0x00, 0x10, 0x00, 0x00, 0x00 };
                        break;
                    case 61:
                    case 62:
                    case 63:
                    case 64:
                    case 65:
                        d = new byte[5] { 0x00, 0x08, 0x00, 0x00, 0x00 };
                        break;
                    case 66:
                    case 67:
                    case 68:
                    case 69:
                    case 70:
                        d = new byte[5] { 0x00, 0x04, 0x00, 0x00, 0x00 };
                        break;
                    case 71:
                    case 72:
                    case 73:
                    case 74:
                    case 75:
                        d = new byte[5] { 0x00, 0x02, 0x00, 0x00, 0x00 };
                        break;
                    case 76:
                    case 77:
                    case 78:
                    case 79:
                    case 80:
                        d = new byte[5] { 0x00, 0x01, 0x00, 0x00, 0x00 };
                        break;
                    case 81:
                    case 82:
                    case 83:
                    case 84:
                    case 85:
                        d = new byte[5] { 0x00, 0x00, 0x80, 0x00, 0x00 };
                        break;
                    case 86:
                    case 87:
                    case 88:
                    case 89:
                    case 90:
                        d = new byte[5] { 0x00, 0x00, 0x40, 0x00, 0x00 };
                        break;
                    case 91:
                    case 92:
                    case 93:
                    case 94:
                    case 95:
                        d = new byte[5] { 0x00, 0x00, 0x20, 0x00, 0x00 };
                        break;
                    case 96:
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                        // The last band, 96–100, sets 0x10 in byte 2; values above 100 match no
                        // case and keep the zero array.
                        d = new byte[5] { 0x00, 0x00, 0x10, 0x00, 0x00 };
                        break;                }
            }

            //F
            if (user.c.Display == 1)
            {
                // Filled table: each band sets its own bit plus every earlier one. Example: v = 58
                // falls in 56–60, the twelfth band, giving 0xFF then 0xF0, which is 8 + 4 = 12
                // bits.
                switch (v)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        d = new byte[5] { 0x80, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        // 0xC0 is the top two bits, one for each band reached so far.
                        d = new byte[5] { 0xC0, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                        d = new byte[5] { 0xE0, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        d = new byte[5] { 0xF0, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                        d = new byte[5] { 0xF8, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                        d = new byte[5] { 0xFC, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                        d = new byte[5] { 0xFE, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                        // At 36–40 byte 0 is full with eight bits, so every later band keeps 0xFF
                        // there and fills byte 1.
                        d = new byte[5] { 0xFF, 0x00, 0x00, 0x00, 0x00 };
                        break;
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                        d = new byte[5] { 0xFF, 0x80, 0x00, 0x00, 0x00 };
                        break;
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                        d = new byte[5] { 0xFF, 0xC0, 0x00, 0x00, 0x00 };
                        break;
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        d = new byte[5] { 0xFF, 0xE0, 0x00, 0x00, 0x00 };
                        break;
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                    case 60:
                        d = new byte[5] { 0xFF, 0xF0, 0x00, 0x00, 0x00 };
                        break;
                    case 61:
                    case 62:
                    case 63:
                    case 64:
                    case 65:
                        d = new byte[5] { 0xFF, 0xF8, 0x00, 0x00, 0x00 };
                        break;
                    case 66:
                    case 67:
                    case 68:
                    case 69:
                    case 70:
                        d = new byte[5] { 0xFF, 0xFC, 0x00, 0x00, 0x00 };
                        break;
                    case 71:
                    case 72:
                    case 73:
                    case 74:
                    case 75:
                        d = new byte[5] { 0xFF, 0xFE, 0x00, 0x00, 0x00 };
                        break;
                    case 76:
                    case 77:
                    case 78:
                    case 79:
                    case 80:
                        d = new byte[5] { 0xFF, 0xFF, 0x00, 0x00, 0x00 };
                        break;
                    case 81:
                    case 82:
                    case 83:
                    case 84:
                    case 85:
                        d = new byte[5] { 0xFF, 0xFF, 0x80, 0x00, 0x00 };
                        break;
                    case 86:
                    case 87:
                    case 88:
                    case 89:
                    case 90:
                        d = new byte[5] { 0xFF, 0xFF, 0xC0, 0x00, 0x00 };
                        break;
                    case 91:
                    case 92:
                    case 93:
                    case 94:
                    case 95:
                        d = new byte[5] { 0xFF, 0xFF, 0xE0, 0x00, 0x00 };
                        break;
                    case 96:
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                        // 96–100 sets 20 bits in all: 0xFF, 0xFF and the top four bits of byte 2.
                        d = new byte[5] { 0xFF, 0xFF, 0xF0, 0x00, 0x00 };
                        break;
                }
            }
            
            return d;
        }

        /// <summary>
        /// An async void loop: it returns to its caller at the first await and then resumes after
        /// every CpuDelay. Nothing can await it, so an exception that escapes the loop is not
        /// returned to the caller.
        /// </summary>
        private async void TaskGetCpuTemperature() {
            // The flags record whether the chosen fan and pump names matched a sensor. They live
            // outside the loop, so a pass with no sensors at all keeps the previous pass's result;
            // the first pass starts them at true.
            bool FanNameFind = true;
            bool PumpNameFind = true;

            while (true)
            {
                // The three readings are fetched from cpuid once at the top of each pass, and
                // everything below uses these fields instead of asking cpuid again.
                this.FanRPM = this.cpuid.ListSensorFan;
                this.FanPWM = this.cpuid.ListSensorFanPWM;
                this.sENSORcpuTEM = this.cpuid.sENSORcpuTEM;

                // The chosen names are copied into locals for the matching, while the label
                // delegates read user.c again when they run.
                string UserMenuFanName = user.c.FanSpeedName;
                string UserMenuPumpName = user.c.PumpSpeedName;
                // A pass that scans sensors starts with both flags cleared, so a chosen name that
                // no sensor matches shows "-".
                if (FanRPM.Count + FanPWM.Count > 0) { FanNameFind = false; PumpNameFind = false; }

                // MenuFanTotal holds the count from the last rebuild, and the menus are rebuilt
                // only when the combined count changes. For example, 3 RPM plus 2 PWM sensors make
                // 5 against a stored 4. A sensor renamed while the count stays the same does not
                // trigger a rebuild.
                if (MenuFanTotal != FanRPM.Count + FanPWM.Count) {
                    MenuFanTotal = FanRPM.Count + FanPWM.Count;
                    BuildSpeedMenus();
                }

                // RPM sensors come first, and each is tested against both the fan name and the
                // pump name, so one sensor can drive both readouts.
                foreach (var r in FanRPM) {
                    float getValue = r.Value;
                    // With the fan readout switched off, the flag is cleared for every sensor
                    // visited, so the fan label ends the pass as "-". With it on, a sensor whose
                    // name differs leaves the flag as it is.
                    if (user.c.FanSpeedSwich)
                    {
                        // string.Equals is ordinal and case-sensitive, so the stored name must
                        // equal the sensor name exactly.
                        if (r.sensorName.Equals(UserMenuFanName))
                        {
                            ShowFanSpeed(getValue);
                            FanNameFind = true;
                            // Dispatcher.Invoke runs the delegate on the window's UI thread and
                            // waits for it, so the TextBlock is touched only there; an empty
                            // stored name leaves the label text unchanged.
                            Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)delegate ()
                            {
                                if (user.c.FanSpeedName.Length > 0)
                                {
                                    TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;
                                }
                            });
                        }
                    }
                    else {
                        //沒找到名稱
                        FanNameFind = false;
                    }

                    
                    // The pump test mirrors the fan test with its own switch, name and flag.
                    if (user.c.PumpSpeedSwich)
                    {
                        if (r.sensorName.Equals(UserMenuPumpName))
                        {
                            ShowPumpSpeed(getValue);
                            PumpNameFind = true;
                            Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)delegate ()
                            {
                                if (user.c.PumpSpeedName.Length > 0)
                                {
                                    TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
                                }
                            });
                        }
                    }
                    else
                    {
                        //沒找到名稱
                        PumpNameFind = false;
                    }
                }

                // PWM sensors go through the same two tests. ShowFanSpeed or ShowPumpSpeed is
                // called once per match in turn, with PWM matches after RPM ones.
                foreach (var r in FanPWM)
                {
                    float getValue = r.Value;
                    if (user.c.FanSpeedSwich)
                    {
                        if (r.sensorName.Equals(UserMenuFanName))
                        {
                            ShowFanSpeed(r.Value);
                            FanNameFind = true;
                            Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)delegate ()
                            {
                                if (user.c.FanSpeedName.Length > 0)
                                {
                                    TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;
                                }
                            });
                        }
                    }
                    else
                    {
                        //沒找到名稱
                        FanNameFind = false;
                    }

                    if (user.c.PumpSpeedSwich)
                    {
                        if (r.sensorName.Equals(UserMenuPumpName))
                        {
                            ShowPumpSpeed(getValue);
                            PumpNameFind = true;
                            Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)delegate ()
                            {
                                if (user.c.PumpSpeedName.Length > 0)
                                {
                                    TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
                                }
                            });
                        }
                    }
                    else
                    {
                        //沒找到名稱
                        PumpNameFind = false;
                    }
                }

                // Runs after both lists are scanned, so "-" replaces a label only when no sensor
                // in the whole pass matched or that readout is switched off.
                Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)delegate ()
                {
                    if (!FanNameFind)
                    {
                        TextBlock_MenuItem_Fan.Text = "-";
                    }

                    if (!PumpNameFind)
                    {
                        TextBlock_MenuItem_Pump.Text = "-";
                    }
                });

                Trace.WriteLine(string.Format(" {0} {1} {2}",
                    sENSORcpuTEM.deviceName,
                    sENSORcpuTEM.sensorName,
                    sENSORcpuTEM.Value));
                // The CPU temperature is passed on every pass, whether or not any fan or pump
                // sensor matched.
                SetCpuTemp(sENSORcpuTEM.Value);

                // The wait between passes, so CpuDelay sets how often every readout refreshes.
                await Task.Delay(CpuDelay);
            }
        }

    }
}
