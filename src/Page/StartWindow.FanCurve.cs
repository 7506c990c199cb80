/*
 * Runs the main settings window of a USB fan-and-pump device: on load it restores saved user
 * settings into the controls, hooks a CPU data source and sends 9-byte reports to the device with
 * command bytes 0x60, 0x61 and 0x62. The StnLightOnOf_* byte fields hold the current LED switch
 * states and USB_60H packs them into one report, so each handler sets those fields before calling
 * it. Every setting the user changes is written into user.c and saved at once with
 * user.FileWriteUser. The file also chooses the UI language through a small ini file, compares
 * software and firmware versions to decide which update prompts to show, and on first run walks
 * through four controls with a clipped overlay guide.
 */
using CYVOTRA.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using CYVOTRA.Cpuid;
using System.Diagnostics;
using CHIONE_M4.Usb;
using System.Threading;
using static CYVOTRA.Cpuid.CpuidGetSet;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;


namespace CYVOTRA.Page
{
    /// <summary>
    /// StartWindow.xaml 的互動邏輯
    /// </summary>
    public partial class StartWindow : Window
    {
        public void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Settings load first because each _Init call below copies values out of user.c.
            user.FileReadUser();
            //檢查有沒重複開啟程式
            Process cur = Process.GetCurrentProcess();
            // A second instance counts only when both the process name and the executable path
            // match, so a different program with the same name is ignored.
            foreach (var process in Process.GetProcessesByName(cur.ProcessName))
            {
                if (process.Id != cur.Id && process.MainModule.FileName == cur.MainModule.FileName)
                {
                    this.Close();
                    // Returning here keeps the closing window from touching the device, hooks or
                    // settings files.
                    return;
                }
            }
            // Each _Init call restores one group of controls from saved settings. None of them
            // sends the LED report 0x60; FanPumpRPM_Init is the only one that writes to the
            // device, sending zeroed 0x61 and 0x62 reports.
            VaRpmSwitchImg_Init();
            VaTemperature_Init();
            VaSpeedScale_Init();
            FanPumpRPM_Init();
            VaFanSpeedLightOnOf_Init();
            VaFanSpeedInputNo_Init();
            VaPumpSpeedLightOnOf_Init();
            VaPumpSpeedInputNo_Init();
            // The hook delegate is assigned before Init is called, so it is already in place when
            // the CPUID helper starts.
            cpuid.hook = new CpuidGetSet.Hook(CpuIdHook);
            cpuid.Init();
            VerInit();

            //檢查主程序是否存在
            checkMainAPP = new CYVOTRA.CheckMainAPP(this);
            notifyIcon = new CYVOTRA.Class.NotifyIcon(this);

            classUSBListener = new ClassUSBListener(this, listenHook);
            classUSBOnline = new ClassUSBOnline();

            // The user guide is shown last and appears only when UISettings.ini does not exist
            // yet.
            UsbOnline();
            //程式第一次執行
            ShowUserGuide();
        }

        #region CpuId

        /// <summary>
        /// Only code 1 does any work; any other value falls to the empty default. Each code-1 call
        /// starts a fresh thread and stores it in ThreadFan, replacing the previous reference.
        /// </summary>
        public void CpuIdHook(int h)
        {
            switch (true)
            {
                case true when (h == 1):
                    // The lambda is async, so the thread itself ends at the first await that does
                    // not finish at once. The remaining steps run as continuations, not on this
                    // thread.
                    ThreadFan = new Thread(async () =>
                    {

                        await tc.WaitL(800);

                        // The argument is true only when the saved temperature option is 0, the
                        // first radio button.
                        p = await cpu.GetCpuID(user.c.Temp == 0);

                        // Byte 4 packs the no-overwrite flag into bit 7 and the speed shifted
                        // right by 8 into the lower bits. Convert.ToByte throws above 255, so the
                        // shifted speed must fit in 7 bits. Example: speed 1500, flag 1 gives 0x80
                        // | 5 = 0x85. Byte 5 keeps the low 8 bits of the speed: 1500 gives 0xDC.
                        USB_61H(p.SMP_STMP, p.SMP_STMP_OLD, p.SMP_FSPD_SCTL, Convert.ToByte((p.SMP_FSPD_NOVERWRITE) << 7 | ((p.SMP_FSPD) >> 8)), Convert.ToByte((p.SMP_FSPD) & 0xFF));
                        // The pump report packs its flag and speed into bytes 4 and 5 in the same
                        // way as the fan report above. The fan report 0x61 is always sent before
                        // the pump report 0x62.
                        USB_62H(p.SMP_PSPD, p.SMP_PSPD_OLD_H, p.SMP_PSPD_OLD, Convert.ToByte((p.SMP_PSPD_NOVERWRITE) << 7 | ((p.SMP_PSPD) >> 8)), Convert.ToByte((p.SMP_PSPD) & 0xFF));

                    });
                    ThreadFan.Start();
                    break;
                default:
                    break;
            }
        }

        #endregion CpuId

        #region RPM大小圖式

        private void RadioButton_Click_VaRpmSwitchImg(object sender, RoutedEventArgs e)
        {

            // The radio button's Tag carries the display mode: 0 or 1.
            VaRpmSwitchImg(Convert.ToInt32(((RadioButton)sender).Tag));
        }

        /// <summary>
        /// RadioButtonVaRpmSmall+RadioButtonVaRpmBig 初始化
        /// </summary>
        public void VaRpmSwitchImg_Init()
        {
            // VaRpmSwitchImg sets VaRpmSwitchImg_InitC to the chosen mode, here and on every
            // click, so its visibility branches follow the mode in use.
            VaRpmSwitchImg_InitC = user.c.Display;
            ((RadioButton)StackPanel_VaRpmSwitch.Children[user.c.Display]).IsChecked = true;
            // This call also saves the settings file, even though the value it stores is the one
            // just read.
            VaRpmSwitchImg(VaRpmSwitchImg_InitC);
        }

        /// <summary>
        /// RadioButtonVaRpmSmall+RadioButtonVaRpmBig (0:大圖 1:小圖)
        /// </summary>
        public void VaRpmSwitchImg(int sw)
        {
            // The field is stored before the branches run, so the inner checks always see the new
            // mode.
            VaRpmSwitchImg_InitC = sw;
            // Mode 0 hides both geometries whatever the fan LED state is.
            if (sw == 0)
            {
                // Both modes rebuild the hook delegate so that it points at CpuIdHook again.
                cpuid.hook = new CpuidGetSet.Hook(CpuIdHook);
                if (VaRpmSwitchImg_InitC == 0)
                {
                    WhiteGeometry.Visibility = System.Windows.Visibility.Hidden;
                    MyGeometry.Visibility = System.Windows.Visibility.Hidden;
                }
            }
            if (sw == 1)
            {
                cpuid.hook = new CpuidGetSet.Hook(CpuIdHook);
                if (VaRpmSwitchImg_InitC == 1)
                {
                    // In mode 1 the two geometries follow the fan LED byte: 0 shows them and 1
                    // hides them. Any other byte value leaves them as they were.
                    if (StnLightOnOf_Fan == 0)
                    {
                        WhiteGeometry.Visibility = System.Windows.Visibility.Visible;
                        MyGeometry.Visibility = System.Windows.Visibility.Visible;
                    }
                    if (StnLightOnOf_Fan == 1)
                    {
                        WhiteGeometry.Visibility = System.Windows.Visibility.Hidden;
                        MyGeometry.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
            }
            // Every call saves the mode, including the one made during start-up.
            user.c.Display = sw;
            user.FileWriteUser();
        }

        #endregion

        #region 溫度選項

        private void RadioButton_Click_VaTemperature(object sender, RoutedEventArgs e)
        {

            VaTemperature(Convert.ToInt32(((RadioButton)sender).Tag));
        }

        public void VaTemperature_Init()
        {
            // The saved Temp value also indexes StackPanelVaTemperature's children, so it must be
            // a valid child position.
            VaTemperature_Int = user.c.Temp;
            ((RadioButton)StackPanelVaTemperature.Children[VaTemperature_Int]).IsChecked = true;
        }

        /// <summary>
        /// RadioButtonVaTemperatureC+RadioButtonVaTemperatureF
        /// </summary>
        /// <param name="temp"></param>
        private void VaTemperature(int temp)
        {
            // The chained assignment keeps the field and the saved setting equal.
            VaTemperature_Int = user.c.Temp = temp;
            user.FileWriteUser();
        }

        #endregion

        #region HardWare Info

        //CheckBoxVaSpeedScaleLightOnOf
        public void Light()
        {
        }

        /// <summary>
        /// Builds a 9-byte report: byte 0 is 0, byte 1 is command 0x62, bytes 2 to 6 are the five
        /// arguments in order, and bytes 7 and 8 are 0.
        /// </summary>
        public void USB_62H(byte BYTE1, byte BYTE2, byte BYTE3, byte BYTE4, byte BYTE5)
        {
            byte[] datas = new byte[9];
            datas[0] = 0;
            datas[1] = 0x62;
            datas[2] = BYTE1;
            datas[3] = BYTE2;
            datas[4] = BYTE3;
            datas[5] = BYTE4;
            datas[6] = BYTE5;
            datas[7] = 0;
            datas[8] = 0;
            classUSBPort.USB_62H(datas);
        }

        /// <summary>
        /// Same layout as USB_62H, but with command 0x61 in byte 1, and it goes out through
        /// classUSBPort.USB_61H.
        /// </summary>
        public void USB_61H(byte BYTE1, byte BYTE2, byte BYTE3, byte BYTE4, byte BYTE5)
        {
            byte[] datas = new byte[9];
            datas[0] = 0;
            datas[1] = 0x61;
            datas[2] = BYTE1;
            datas[3] = BYTE2;
            datas[4] = BYTE3;
            datas[5] = BYTE4;
            datas[6] = BYTE5;
            datas[7] = 0;
            datas[8] = 0;
            classUSBPort.USB_61H(datas);
        }

        //60H(StnLightOnOf_Fan)&60H(StnLightOnOf_Pum)&60H(StnLightOnOf_Whi)&60H(StnLightOnOf_Blu)&60H(StnLightOnOf_Lig)
        public void USB_60H()
        {
            // This method reads only the five StnLightOnOf_* fields, so callers must update them
            // first or the device gets the old states.
            byte[] datas = new byte[9];
            datas[0] = 0;
            datas[1] = 0x60;
            datas[2] = 0;
            datas[3] = StnLightOnOf_Fan;      //Fan Speed Scale LED On/Off
            datas[4] = StnLightOnOf_Pum;      //Pump Speed Scale LED On/Off
            datas[5] = StnLightOnOf_Whi;      //Pump Temp Scale LED On/Off
            datas[6] = StnLightOnOf_Blu;      //Fan Temp Scale LED On/Off
            datas[7] = StnLightOnOf_Lig;      //On/Off
            datas[8] = 0;
            classUSBPort.USB_60H(datas);
        }

        #endregion HardWare

        #region Led 開關 & Led 亮度大小

        private void CheckBox_Click_VaSpeedScale(object sender, RoutedEventArgs e)
        {
            VaSpeedScale(((CheckBox)sender).IsChecked.GetValueOrDefault());
        }

        public void VaSpeedScale_Init()
        {
            // The flag is cleared here, and nothing in this file sets it back.
            VaSpeedScale_InitB = false;
            bool a = user.c.Scale;
            CheckBoxVaSpeedScale.IsChecked = a;
            // The checkbox maps in reverse to the scale shapes: checked gives byte 1 and hides
            // Scale0 to Scale4, unchecked gives 0 and shows them.
            StnLightOnOf_Lig = Convert.ToByte((a == true) ? 1 : 0);
            if (StnLightOnOf_Lig == 0)
            {
                Scale0.Visibility = System.Windows.Visibility.Visible;
                Scale1.Visibility = System.Windows.Visibility.Visible;
                Scale2.Visibility = System.Windows.Visibility.Visible;
                Scale3.Visibility = System.Windows.Visibility.Visible;
                Scale4.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                Scale0.Visibility = System.Windows.Visibility.Hidden;
                Scale1.Visibility = System.Windows.Visibility.Hidden;
                Scale2.Visibility = System.Windows.Visibility.Hidden;
                Scale3.Visibility = System.Windows.Visibility.Hidden;
                Scale4.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// CheckBoxVaSpeedScale + LED 60H B4
        /// </summary>
        public void VaSpeedScale(bool b)
        {
            //LED
            StnLightOnOf_Lig = Convert.ToByte((b == true) ? 1 : 0);
            // Same visibility mapping as VaSpeedScale_Init. Unlike start-up, a click also sends
            // report 0x60 and saves the setting.
            if (StnLightOnOf_Lig == 0)
            {
                Scale0.Visibility = System.Windows.Visibility.Visible;
                Scale1.Visibility = System.Windows.Visibility.Visible;
                Scale2.Visibility = System.Windows.Visibility.Visible;
                Scale3.Visibility = System.Windows.Visibility.Visible;
                Scale4.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                Scale0.Visibility = System.Windows.Visibility.Hidden;
                Scale1.Visibility = System.Windows.Visibility.Hidden;
                Scale2.Visibility = System.Windows.Visibility.Hidden;
                Scale3.Visibility = System.Windows.Visibility.Hidden;
                Scale4.Visibility = System.Windows.Visibility.Hidden;
            }
            // The report goes out only after StnLightOnOf_Lig is updated, so byte 7 carries the
            // new state.
            USB_60H();
            user.c.Scale = b;
            user.FileWriteUser();
        }


        /// <summary>
        /// FanPumpRPM_Init用
        /// </summary>
        public void FanPumpRPM_Init()
        {
            // Shows the saved RPM values, then sends both speed commands with all five payload
            // bytes zero. The text set here is written again by the two InputNo _Init calls later
            // in Window_Loaded.
            TextBoxVaFanSpeedInputNo.Text = user.c.FanSpeedRPM.ToString();
            TextBoxVaPumpSpeedInputNo.Text = user.c.PumpSpeedRPM.ToString();

            // The bytes built by hand here are identical to those USB_62H(0, 0, 0, 0, 0) would
            // produce.
            byte[] datas = new byte[9];
            datas[0] = 0x00;
            datas[1] = 0x62;
            datas[2] = 0x00;
            datas[3] = 0x00;
            datas[4] = 0x00;
            datas[5] = 0x00;
            datas[6] = 0x00;
            datas[7] = 0x00;
            datas[8] = 0x00;
            classUSBPort.USB_62H(datas);

            // Here 0x62 goes out before 0x61, the reverse of the order CpuIdHook uses.
            byte[] datas1 = new byte[9];
            datas1[0] = 0x00;
            datas1[1] = 0x61;
            datas1[2] = 0x00;
            datas1[3] = 0x00;
            datas1[4] = 0x00;
            datas1[5] = 0x00;
            datas1[6] = 0x00;
            datas1[7] = 0x00;
            datas1[8] = 0x00;
            classUSBPort.USB_61H(datas1);
        }


        /// <summary>
        /// CheckBoxVaFanSpeedLightOnOf 用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click_VaFanSpeedLightOnOf(object sender, RoutedEventArgs e)
        {
            // The handler uses GetValueOrDefault, so an indeterminate checkbox counts as
            // unchecked.
            VaFanSpeedLightOnOf(((CheckBox)sender).IsChecked.GetValueOrDefault());
        }

        /// <summary>
        /// CheckBoxVaFanSpeedLightOnOf 初始化
        /// </summary>
        public void VaFanSpeedLightOnOf_Init()
        {
            VaFanSpeedLightOnOf_InitB = false;
            bool a = user.c.FanSpeedSwich;
            CheckBoxVaFanSpeedLightOnOf.IsChecked = a;
            // The fan-temperature byte (Blu) and the fan-speed byte (Fan) are set together from
            // the one checkbox, so bytes 6 and 3 of report 0x60 match for it.
            StnLightOnOf_Blu = Convert.ToByte((a == true) ? 1 : 0);
            StnLightOnOf_Fan = Convert.ToByte((a == true) ? 1 : 0);
            // At start-up only VaFanNameOnOf, BlueGridGeometry and MyGeometry are touched; the
            // numbered MyGeometry shapes keep their XAML state until the checkbox is clicked.
            if (StnLightOnOf_Fan == 0)
            {
                VaFanNameOnOf.Visibility = System.Windows.Visibility.Visible;
                BlueGridGeometry.Visibility = System.Windows.Visibility.Visible;
                MyGeometry.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                VaFanNameOnOf.Visibility = System.Windows.Visibility.Hidden;
                MyGeometry.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        //CheckBoxVaFanSpeedLightOnOf
        private void VaFanSpeedLightOnOf(bool a)
        {
            StnLightOnOf_Blu = Convert.ToByte((a == true) ? 1 : 0);
            StnLightOnOf_Fan = Convert.ToByte((a == true) ? 1 : 0);
            // Unchecking shows the name and all 21 MyGeometry shapes. Checking hides only the name
            // and MyGeometry, so MyGeometry1 to 20 stay as the last unchecked pass left them.
            if (StnLightOnOf_Fan == 0)
            {
                VaFanNameOnOf.Visibility = System.Windows.Visibility.Visible;
                MyGeometry.Visibility = System.Windows.Visibility.Visible;        //blue
                MyGeometry1.Visibility = System.Windows.Visibility.Visible;
                MyGeometry2.Visibility = System.Windows.Visibility.Visible;
                MyGeometry3.Visibility = System.Windows.Visibility.Visible;
                MyGeometry4.Visibility = System.Windows.Visibility.Visible;
                MyGeometry5.Visibility = System.Windows.Visibility.Visible;
                MyGeometry6.Visibility = System.Windows.Visibility.Visible;
                MyGeometry7.Visibility = System.Windows.Visibility.Visible;
                MyGeometry8.Visibility = System.Windows.Visibility.Visible;
                MyGeometry9.Visibility = System.Windows.Visibility.Visible;
                MyGeometry10.Visibility = System.Windows.Visibility.Visible;
                MyGeometry11.Visibility = System.Windows.Visibility.Visible;
                MyGeometry12.Visibility = System.Windows.Visibility.Visible;
                MyGeometry13.Visibility = System.Windows.Visibility.Visible;
                MyGeometry14.Visibility = System.Windows.Visibility.Visible;
                MyGeometry15.Visibility = System.Windows.Visibility.Visible;
                MyGeometry16.Visibility = System.Windows.Visibility.Visible;
                MyGeometry17.Visibility = System.Windows.Visibility.Visible;
                MyGeometry18.Visibility = System.Windows.Visibility.Visible;
                MyGeometry19.Visibility = System.Windows.Visibility.Visible;
                MyGeometry20.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                VaFanNameOnOf.Visibility = System.Windows.Visibility.Hidden;
                MyGeometry.Visibility = System.Windows.Visibility.Hidden;
            }
            // The LED report goes out first, then a fan report 0x61 with all payload bytes zero.
            USB_60H();
            USB_61H(0x00, 0x00, 0x00, 0x00, 0x00);
            user.c.FanSpeedSwich = a;
            user.FileWriteUser();
        }


        private void KeyDown_TextBox_VaFanSpeedInputNo(object sender, KeyEventArgs e)
        {
            // Enter only raises a flag. The next PreviewTextInput on this box reads it and commits
            // the typed value instead of filtering the character.
            if (e.Key == Key.Return)
                FanSpeed_KeyDown = true;
        }

        /// <summary>
        /// TextBoxVaFanSpeedInputNo 設定RPM值
        /// </summary>
        private void PreviewTextInput_TextBox_VaFanSpeedInputNo(object sender, TextCompositionEventArgs e)
        {
            // Commit path: parses the text already in the box. The character that triggered the
            // event is neither inserted nor filtered here.
            if (FanSpeed_KeyDown == true)
            {
                try
                {
                    // Thousands separators are stripped before parsing, so "1,500" becomes "1500".
                    // Empty, non-numeric or out-of-range text makes Convert.ToInt32 throw, and
                    // control passes to the catch block.
                    string a = ((TextBox)sender).Text.Replace(",", "");
                    ((TextBox)sender).Text = string.Format("{0:N0}", Convert.ToInt32(a));
                    ((TextBox)sender).Tag = a;
                    // The text is shown with N0 grouping for the current culture; for example 1500
                    // shows as "1,500" under en-US. Tag keeps the ungrouped digits as the last
                    // accepted value.
                    VaFanSpeedInputNo = Convert.ToInt32(a);
                    user.c.FanSpeedRPM = Convert.ToInt32(a);
                    user.FileWriteUser();
                }
                catch
                {
                    // A failed parse restores the last accepted digits from Tag. An empty Tag
                    // empties the box.
                    string tx = ((TextBox)sender).Tag.ToString();
                    if ((tx).Length == 0)
                    {
                        ((TextBox)sender).Text = "";
                    }
                    else
                    {
                        ((TextBox)sender).Text = string.Format("{0:N0}", Convert.ToInt32(tx));
                    }
                }
            }
            else
            {
                // Filter path: input that contains any non-digit is marked handled and so never
                // reaches the box. For example "a" is dropped and "7" is kept.
                Regex reg = new Regex("[^0-9]+");
                e.Handled = reg.IsMatch(e.Text);
            }
            // The flag is cleared after every input, so one Enter press commits only once.
            FanSpeed_KeyDown = false;
        }

        /// <summary>
        /// TextBoxVaFanSpeedInputNo 初始化
        /// </summary>
        public void VaFanSpeedInputNo_Init()
        {
            // The start-up text has no grouping, for example "1500", and Tag is not set here.
            VaFanSpeedInputNo = user.c.FanSpeedRPM;
            TextBoxVaFanSpeedInputNo.Text = VaFanSpeedInputNo.ToString();
        }
        /// <summary>
        /// 名字選單
        /// </summary>
        private void MenuItem_Click_VaFanSpeedMenu(object sender, RoutedEventArgs e)
        {
            // The menu header text is both shown and saved, so the saved name is in whatever
            // language the menu used at the time of the click.
            string sr = ((MenuItem)sender).Header.ToString();
            TextBlock_MenuItem_Fan.Text = sr;
            user.c.FanSpeedName = sr;
            user.FileWriteUser();
        }



        #endregion

        #region Led2 開關 & Led2 亮度大小

        private void CheckBox_Click_VaPumpSpeedLightOnOf(object sender, RoutedEventArgs e)
        {
            // As with the fan checkbox, an indeterminate state counts as unchecked.
            VaPumpSpeedLightOnOf(((CheckBox)sender).IsChecked.GetValueOrDefault());
        }


        public void VaPumpSpeedLightOnOf_Init()
        {
            VaPumpSpeedLightOnOf_InitB = false;
            bool a = user.c.PumpSpeedSwich;
            CheckBoxVaPumpSpeedLightOnOf.IsChecked = a;
            // The pump-temperature byte (Whi) and the pump-speed byte (Pum) are set together from
            // one checkbox, so bytes 5 and 4 of report 0x60 match for it.
            StnLightOnOf_Whi = Convert.ToByte((a == true) ? 1 : 0);
            StnLightOnOf_Pum = Convert.ToByte((a == true) ? 1 : 0);
            // At start-up only the name, VaTempOnOf, WhiteGridGeometry and WhiteGeometry are
            // touched; WhiteGeometry1 to 20 keep their XAML state.
            if (StnLightOnOf_Pum == 0)
            {
                VaPumpNameOnOf.Visibility = System.Windows.Visibility.Visible;
                VaTempOnOf.Visibility = System.Windows.Visibility.Visible;
                WhiteGridGeometry.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry.Visibility = System.Windows.Visibility.Visible;

            }
            else
            {
                VaPumpNameOnOf.Visibility = System.Windows.Visibility.Hidden;
                VaTempOnOf.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        //CheckBoxVaPumpSpeedLightOnOf
        private void VaPumpSpeedLightOnOf(bool a)
        {
            StnLightOnOf_Whi = Convert.ToByte((a == true) ? 1 : 0);
            StnLightOnOf_Pum = Convert.ToByte((a == true) ? 1 : 0);
            // Unchecking shows all 21 WhiteGeometry shapes. Checking hides only the two labels and
            // WhiteGeometry itself.
            if (StnLightOnOf_Pum == 0)
            {
                VaPumpNameOnOf.Visibility = System.Windows.Visibility.Visible;
                VaTempOnOf.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry.Visibility = System.Windows.Visibility.Visible;       //CheckBox aera
                WhiteGeometry1.Visibility = System.Windows.Visibility.Visible;      //大灰
                WhiteGeometry2.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry3.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry4.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry5.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry6.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry7.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry8.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry9.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry10.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry11.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry12.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry13.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry14.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry15.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry16.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry17.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry18.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry19.Visibility = System.Windows.Visibility.Visible;
                WhiteGeometry20.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                VaPumpNameOnOf.Visibility = System.Windows.Visibility.Hidden;
                VaTempOnOf.Visibility = System.Windows.Visibility.Hidden;
                WhiteGeometry.Visibility = System.Windows.Visibility.Hidden;
            }
            // The LED report goes out first, then a pump report 0x62 with all payload bytes zero.
            USB_60H();
            USB_62H(0x00, 0x00, 0x00, 0x00, 0x00);
            user.c.PumpSpeedSwich = a;
            user.FileWriteUser();

        }


        private void KeyDown_TextBox_VaPumpSpeedInputNo(object sender, KeyEventArgs e)
        {
            // Works like the fan box: Enter sets PumpSpeed_KeyDown, and the next PreviewTextInput
            // commits the value.
            if (e.Key == Key.Return)
                PumpSpeed_KeyDown = true;
        }

        #endregion

        #region MenuItem

        #region 語言

        /// <summary>
        /// 選英文  
        /// menu117
        /// MenuItem_Click
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The new resource dictionary is merged first, then the ini file is overwritten with
            // the bare code. The file name is relative, so it resolves against the current working
            // directory.
            SwitchLanguage("en");
            string a = ((MenuItem)sender).Header.ToString();

            TextBlock_MenuItem_Lang.Text = a;

            string fileName = "LocalizationSettings.ini";

            // 打開文件.
            using (System.IO.StreamWriter str = new System.IO.StreamWriter(fileName))
            {
                // 寫入字符串.
                string s = "en";
                // Only the code is written, with no section or key line. VerInit's split accepts
                // this bare form as well as a "[Settings]" / "Language=" form.
                str.Write(s);
            }
        }

        /// <summary>
        /// 選中文
        /// menu118
        /// MenuItem_Click1
        /// </summary>
        private void MenuItem_Click1(object sender, RoutedEventArgs e)
        {
            // Same steps as the English handler, using the code "zh-TW".
            SwitchLanguage("zh-TW");
            string a = ((MenuItem)sender).Header.ToString();

            TextBlock_MenuItem_Lang.Text = a;

            string fileName = "LocalizationSettings.ini";

            // 打開文件.
            using (System.IO.StreamWriter str = new System.IO.StreamWriter(fileName))
            {
                // 寫入字符串.
                string s = "zh-TW";
                str.Write(s);
            }
        }

        /// <summary>
        /// 選韓文
        /// menu119
        /// MenuItem_Click2
        /// </summary>
        private void MenuItem_Click2(object sender, RoutedEventArgs e)
        {
            // Same steps as the English handler, using the code "ko".
            SwitchLanguage("ko");
            string a = ((MenuItem)sender).Header.ToString();

            TextBlock_MenuItem_Lang.Text = a;

            string fileName = "LocalizationSettings.ini";

            // 打開文件.
            using (StreamWriter str = new StreamWriter(fileName))
            {
                // 寫入字符串.
                string s = "ko";
                str.Write(s);
            }
        }


        #endregion

        #region pump

        /// <summary>
        /// TextBoxVaPumpSpeedInputNo 設定RPM值
        /// </summary>
        private void PreviewTextInput_TextBox_VaPumpSpeedInputNo(object sender, TextCompositionEventArgs e)
        {
            // Commit and filter paths match the fan box exactly, but they store the value into
            // VaPumpSpeedInputNo and PumpSpeedRPM.
            if (PumpSpeed_KeyDown == true)
            {
                try
                {
                    string a = ((TextBox)sender).Text.Replace(",", "");
                    ((TextBox)sender).Text = string.Format("{0:N0}", Convert.ToInt32(a));
                    ((TextBox)sender).Tag = a;
                    VaPumpSpeedInputNo = Convert.ToInt32(a);
                    user.c.PumpSpeedRPM = Convert.ToInt32(a);
                    user.FileWriteUser();
                }
                catch
                {
                    // A failed parse restores the last accepted digits from Tag, or empties the
                    // box when Tag is empty.
                    string tx = ((TextBox)sender).Tag.ToString();
                    if ((tx).Length == 0)
                    {
                        ((TextBox)sender).Text = "";
                    }
                    else
                    {
                        ((TextBox)sender).Text = string.Format("{0:N0}", Convert.ToInt32(tx));
                    }
                }



            }
            else
            {
                Regex reg = new Regex("[^0-9]+");
                e.Handled = reg.IsMatch(e.Text);
            }
            // Cleared on every input, so one Enter press commits once.
            PumpSpeed_KeyDown = false;
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// TextBoxVaPumpSpeedInputNo 初始化
        /// </summary>
        public void VaPumpSpeedInputNo_Init()
        {
            // The start-up text has no thousands grouping, and Tag is not set here.
            VaPumpSpeedInputNo = user.c.PumpSpeedRPM;
            TextBoxVaPumpSpeedInputNo.Text = VaPumpSpeedInputNo.ToString();
        }

        /// <summary>
        /// 名字選單
        /// </summary>
        private void MenuItem_Click_VaPumpSpeedMenu(object sender, RoutedEventArgs e)
        {
            // The header text is both shown and saved as the pump name.
            string sr = ((MenuItem)sender).Header.ToString();
            TextBlock_MenuItem_Pump.Text = sr;
            user.c.PumpSpeedName = sr;
            user.FileWriteUser();
        }


        #endregion
        #endregion


        #region Software And Firmware Version

        /// <summary>
        /// Init
        /// </summary>
        public void VerInit()
        {
            // The firmware text is copied into User_FwVersion before any comparison, so the
            // equality check below uses what the window shows.
            TextBlock_SW_ver.Text = server.GetUsAPVer();
            server.User_FwVersion = TextBlock_FW_ver.Text;

            // The server status can be replaced by the rules below. Empty firmware text gives 4.
            // FwH <= 1 with FwL <= 2 gives 4, but is reset to 0 when the text is not empty.
            // Example: FwH 1, FwL 2 and text "1.2" first set 4, then 0. FwH 2, FwL 0 keeps the
            // server status.
            int status = server.GetSeApFwVer();
            if (TextBlock_FW_ver.Text.Length == 0)
                status = 4;

            if ((FwH <= 0x01) && (FwL <= 0x02))
                status = 4;

            if ((TextBlock_FW_ver.Text.Length != 0) && (FwH <= 0x01) && (FwL <= 0x02))
                status = 0;

            //初始化顯示固件版本
            TextBlock_FW_ver.Visibility = System.Windows.Visibility.Visible;
            TextBlock_FW_msg.Visibility = System.Windows.Visibility.Hidden;
            Button_FW_up.Visibility = System.Windows.Visibility.Hidden;

            TextBlock_SW_msg.Visibility = System.Windows.Visibility.Visible;
            Button_SW_up.Visibility = System.Windows.Visibility.Hidden;
            // Version comparisons run only for status 0; any other status leaves both update
            // buttons hidden.
            if (status == 0)
            {
                bool sw = server.Serv_AppVersion.Equals(server.User_AppVersion);
                bool fw = server.Serv_FwVersion.Equals(server.User_FwVersion);

                // When FwH <= 1 and FwL <= 2, both the firmware message and the firmware button
                // stay hidden even with status 0.
                if (!((FwH <= 0x01) && (FwL <= 0x02)))
                {
                    if (fw)
                    {
                        TextBlock_FW_msg.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        Button_FW_up.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                // The software message is already visible, so a matching version changes nothing.
                // A mismatch shows the update button as well.
                if (sw)
                {
                    TextBlock_SW_msg.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    Button_SW_up.Visibility = System.Windows.Visibility.Visible;
                }

            }

            //Read Word from ini file
            string lang = LoadLangFromStorage();
            // Splitting on the section header, the key prefix and line breaks leaves only the
            // value. For example "[Settings]\r\nLanguage=ko" gives ["ko"], and a bare "en" gives
            // ["en"].
            string[] langs = lang.Split(new[] { "[Settings]", "Language=", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // Unknown pieces leave the label unchanged. If several pieces match, the last one
            // wins. This only sets the label; it does not load a language dictionary.
            foreach (string parts in langs)
            {
                try
                {
                    if (!string.IsNullOrEmpty(parts))
                    {
                        if (parts == "en")
                        {
                            TextBlock_MenuItem_Lang.Text = "English";
                        }
                        else if (parts == "zh-TW")
                        {
                            TextBlock_MenuItem_Lang.Text = "中文";
                        }
                        else if (parts == "ko")
                        {
                            TextBlock_MenuItem_Lang.Text = "한국인";
                        }
                    }
                }
                catch (Exception exc)
                {
                    Console.WriteLine("Error", exc);
                }
            }
        }

        //Firmware Version (固件版本)
        private void Button_Click_FirmwareVersion(object sender, RoutedEventArgs e)
        {
        }

        private void FW(Boolean bl, string ver)
        {
        }


        //Software Version (軟體版本)
        private void Button_Click_SoftwareVersion(object sender, RoutedEventArgs e)
        {
            // Tag 1 opens the download page; any other Tag opens the site's home page.
            int x = Convert.ToInt32((sender as Button).Tag);
            string url = "https://www.pelvonor.com";
            if (x == 1)
            {
                url = "https://www.pelvonor.com/PELVONOR_CYVOTRA_Download_APP.html";
            }
            Process.Start(url);
        }


        private void SW(Boolean bl, string ver)
        {
        }
        //語言防呆
        private string LoadLangFromStorage()
        {
            string fileName = @"LocalizationSettings.ini";
            // A missing file is created holding "en", so the read below always finds a file, and
            // the first run defaults to English.
            if (System.IO.File.Exists(fileName) == false)
            {
                string a = "en";
                System.IO.File.WriteAllText(fileName, a, System.Text.Encoding.UTF8);
            }
            return System.IO.File.ReadAllText(fileName);
        }

        //私有方法，切換語言資源
        private void SwitchLanguage(string languageCode)
        {
            ResourceDictionary dict = new ResourceDictionary();
            // Any unknown code falls back to the English dictionary.
            switch (languageCode)
            {
                case "en":
                    dict.Source = new Uri("..\\Lang\\CHIONE-CAST-LITE.en.xaml", UriKind.Relative);
                    break;
                case "zh-TW":
                    dict.Source = new Uri("..\\Lang\\CHIONE-CAST-LITE.zh-TW.xaml", UriKind.Relative);
                    break;
                case "ko":
                    dict.Source = new Uri("..\\Lang\\CHIONE-CAST-LITE.ko.xaml", UriKind.Relative);
                    break;
                default:
                    // Every call appends another dictionary and never removes older ones. Lookups
                    // use the most recently merged dictionary first, so the latest choice takes
                    // effect.
                    dict.Source = new Uri("..\\Lang\\CHIONE-CAST-LITE.en.xaml", UriKind.Relative);
                    break;
            }
            // merge in your window resources
            this.Resources.MergedDictionaries.Add(dict);
        }

        #endregion

        #region User Guid

        /// <summary>
        /// ShowUserGuide
        /// </summary>
        public void ShowUserGuide()
        {
            // The existence of this file marks that the guide has already run. It is written
            // before the guide is shown, so the guide appears only once.
            string file = @"UISettings.ini";
            if (System.IO.File.Exists(file) == false)
            {
                System.IO.File.WriteAllText(file, "1", Encoding.UTF8);
                // FindResource throws if a key is missing, so all four StrHTC strings must exist
                // in the loaded resources.
                string StrHTC1 = (string)Application.Current.FindResource("StrHTC1");
                string StrHTC2 = (string)Application.Current.FindResource("StrHTC2");
                string StrHTC3 = (string)Application.Current.FindResource("StrHTC3");
                string StrHTC4 = (string)Application.Current.FindResource("StrHTC4");
                // The steps run in this order: fan menu, fan RPM box, pump menu, pump RPM box.
                List<GuidVo> steps = new List<GuidVo>()
                {
                    new GuidVo{Uc=MenuItem_Fan,Content=StrHTC1},
                    new GuidVo{Uc=TextBoxVaFanSpeedInputNo,Content=StrHTC2},
                    new GuidVo{Uc=MenuItem_Pump,Content=StrHTC3},
                    new GuidVo{Uc=TextBoxVaPumpSpeedInputNo,Content=StrHTC4}
                };
                GuideWinStart(steps);
                // When the file already exists, the guide overlay is hidden instead.
                Show();
            }
            else
                gwStart.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 公用事例 StartWindow界面导航
        /// </summary>
        /// <param name="gl">引导页列表</param>
        public void GuideWinStart(List<GuidVo> gl)
        {
            // The current rendered size is fixed so that the clip rectangle built in showStart
            // matches the window.
            Height = ActualHeight;
            Width = ActualWidth;

            list = gl;

            // The shown step number is index + 1, so index 0 shows "1". showStart advances index
            // after drawing.
            showStart(index + 1, list[index].Uc, list[index].Content, Visibility.Visible);
        }

        /// <summary>
        /// 在控件旁边显示提示框，只有起始点已知
        /// </summary>
        /// <param name="xh">提示序号：xh.ToString()</param>
        /// <param name="fe">父类（StartWindow.xaml）控件名称</param>
        /// <param name="con">提示内容</param>
        /// <param name="vis">控件是否隐藏</param>
        private void showStart(int xh, FrameworkElement fe, string con, Visibility vis = Visibility.Visible)
        {
            //相对于父容器StartWindow的绝对位置  
            Point p = fe.TransformToAncestor(Window.GetWindow(fe))
                                      .Transform(new Point(0, 0));

            //窗口边框
            RectangleGeometry rectangle0 = new RectangleGeometry();
            // Each step unions the full-window rectangle into borGeometry. This covers any earlier
            // hole, so only the current step's hole remains after the exclusion.
            rectangle0.Rect = new Rect(0, 0, Width, Height);

            //窗口边框与StartWindow控件的并集
            borGeometry = Geometry.Combine((Geometry)borGeometry, rectangle0, GeometryCombineMode.Union, null);

            //裁剪与窗口接壁的多余框框
            RectangleGeometry rectangle1 = new RectangleGeometry();
            // The hole is shifted up and left from the control and grown by 15. Example: a control
            // at (100, 200) of size 80x30 gives Rect(80, 135, 95, 45).
            rectangle1.Rect = new Rect(p.X - 20, p.Y - 65, fe.ActualWidth + 15, fe.ActualHeight + 15);
            borGeometry = Geometry.Combine((Geometry)borGeometry, rectangle1, GeometryCombineMode.Exclude, null);

            // The clip keeps the overlay everywhere except the hole, which leaves the target
            // control visible.
            gwStart.Clip = borGeometry;     //覆盖

            // Both hint controls get the same number and text, and a fixed size of 380 by 180.
            HintUC hitC = new HintUC(xh.ToString(), con, vis, 380, 180);
            //文字位置在canvas画布的位置
            HintTextUC hitTextC = new HintTextUC(xh.ToString(), con, vis, 380, 180);
            // Steps 2 and 4 place the marker 90 left and 125 up from the control's bottom-right
            // corner, and differ only in the text's X offset. Other steps use offsets of 250 and
            // 135 for the marker, and 250 and 200 for the text.
            if (xh == 2)
            {
                Canvas.SetLeft(hitC, p.X + fe.ActualWidth - 90);
                Canvas.SetTop(hitC, p.Y + fe.ActualHeight - 125);

                Canvas.SetLeft(hitTextC, p.X + fe.ActualWidth - 300);
                Canvas.SetTop(hitTextC, p.Y + fe.ActualHeight - 170);
            }
            else if (xh == 4)
            {
                Canvas.SetLeft(hitC, p.X + fe.ActualWidth - 90);
                Canvas.SetTop(hitC, p.Y + fe.ActualHeight - 125);

                Canvas.SetLeft(hitTextC, p.X + fe.ActualWidth - 180);
                Canvas.SetTop(hitTextC, p.Y + fe.ActualHeight - 170);
            }
            else
            {
                Canvas.SetLeft(hitC, p.X + fe.ActualWidth - 250);
                Canvas.SetTop(hitC, p.Y + fe.ActualHeight - 135);

                Canvas.SetLeft(hitTextC, p.X + fe.ActualWidth - 250);
                Canvas.SetTop(hitTextC, p.Y + fe.ActualHeight - 200);
            }

            // Removing the handler before adding it keeps each control to a single subscription,
            // so one click advances the guide once.
            hitC.nextHintEvent -= new HintUC.NextHintDelegate(Hit_nextHintEvent);
            hitC.nextHintEvent += new HintUC.NextHintDelegate(Hit_nextHintEvent);

            hitTextC.nextHintEvent -= new HintTextUC.NextHintDelegate(Hit_nextHintEvent);
            hitTextC.nextHintEvent += new HintTextUC.NextHintDelegate(Hit_nextHintEvent);

            // The text control is added before the marker, so the marker draws above it at equal
            // z-order.
            canStart.Children.Add(hitTextC); //添加
            canStart.Children.Add(hitC);     //添加

            // After this, index points at the next step to show.
            index++;
        }

        /// <summary>
        /// 引导页点击事例传递
        /// </summary>
        private void Hit_nextHintEvent()
        {
            // list[index - 1] is the step just shown. The canvas is cleared so that only the next
            // step's hint remains.
            if (list[index - 1] != null)
            {
                canStart.Children.Clear();
            }
            // The last step (index == Count - 1) passes Collapsed as its visibility. With four
            // steps, this happens when index is 3.
            if (index == list.Count - 1)
            {
                showStart(index + 1, list[index].Uc, list[index].Content, Visibility.Collapsed);
            }
            else
            {
                showStart(index + 1, list[index].Uc, list[index].Content, Visibility.Visible);
            }

        }

        #endregion
    }
}
