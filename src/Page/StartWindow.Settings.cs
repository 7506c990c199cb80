/*
 * Drives the settings panel of StartWindow. On load it reads the saved user record and closes
 * itself if another process is already running the same executable. It then copies each saved
 * value from user.c into its control and into the display. Each _Init method only applies a saved
 * value, while the matching click or text handler updates shared fields and visibility, sends any
 * device frame through classUSBPort, stores the value back into user.c and calls
 * user.FileWriteUser(). The five StnLightOnOf_* bytes are shared by the light and scale handlers
 * and all sent together by USB_60H, so changing one setting resends the current state of the
 * others.
 */
using DALLERIA_M4.Usb;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace CYVOTRA.Page
{
    /// <summary>
    /// StartWindow.xaml 的互動邏輯
    /// </summary>
    public partial class StartWindow : Window
    {
        /// <summary>
        /// 視窗Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Must run first, because every _Init call below reads its starting value from user.c.
            user.FileReadUser(); // 使用者記錄查詢

            // Single-instance check: another process with the same name and the same main module
            // path means a copy of this executable is already running. A same-named process
            // started from a different path does not stop this one.
            Process currentProcess = Process.GetCurrentProcess();
            Process[] processlist = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (Process theprocess in processlist)
            {
                if (theprocess.Id != currentProcess.Id)
                { //檢查完整路徑
                    if (theprocess.MainModule.FileName == currentProcess.MainModule.FileName)
                    {
                        // Closing here returns before any initialisation, so no device frame is
                        // sent and no hook is installed by this instance.
                        Close();
                        return;
                    }
                }
            }

            // The order matters: FanPumpRPM_Init and the light _Init methods use classUSBPort and
            // set the StnLightOnOf_* flags, so classUSBPort has to be assigned before
            // Window_Loaded runs.
            VaRpmSwitchImg_Init();
            VaTemperature_Init();
            VaSpeedScale_Init();
            FanPumpRPM_Init();
            VaFanSpeedLightOnOf_Init();
            VaFanSpeedInputNo_Init();
            VaPumpSpeedLightOnOf_Init();
            VaPumpSpeedInputNo_Init();
            // The hook is assigned before cpuid.Init(), so any callback raised from Init already
            // reaches CpuIdHook.
            cpuid.hook = new CYVOTRA.Cpuid.CpuidGetSet.Hook(CpuIdHook);
            cpuid.Init();

            // The device-related objects below are created only after all controls have been
            // filled from user.c.
            VerInit();

            // classUSBListener and classUSBOnline must exist before UsbOnline runs, and before any
            // device change message reaches UsbListener.
            checkMainAPP = new CYVOTRA.CheckMainAPP(this);
            notifyIcon = new Class.NotifyIcon(this);
            classUSBListener = new ClassUSBListener(this, new ClassUSBListener.ListenHook(listenHook));
            classUSBOnline = new ClassUSBOnline();
            UsbOnline(); // 即時設備使用狀態

            // Runs last, after the listeners and the online state are set up.
            ShowUserGuide();
        }
        /// <summary>
        /// 工作排程監聽
        /// </summary>
        /// <param name="i"></param>
        public void CpuIdHook(int i) {
            // 斷線連線
            if (i == -1)
            { }
            // 轉速
            if (i == 1)
            {
                // Each call with i == 1 starts a new thread running TaskGetCpuTemperature and
                // overwrites ThreadFan with it. The value -1 and any other value start nothing.
                this.ThreadFan = new Thread(TaskGetCpuTemperature);
                this.ThreadFan.Start();
            }
        }

        #region Img
        /// <summary>
        /// RadioButtonVaRpmSwitch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Click_VaRpmSwitchImg(object sender, RoutedEventArgs e)
        {
            // The radio button's Tag is converted to an int and used as the display mode, so each
            // button's Tag has to hold a number.
            VaRpmSwitchImg(Convert.ToInt32(((System.Windows.Controls.RadioButton)sender).Tag));
        }
        /// <summary>
        /// VaRpmSwitchImg初始化
        /// </summary>
        public void VaRpmSwitchImg_Init()
        {
            // user.c.Display is also used as a child index into StackPanel_VaRpmSwitch, so it must
            // lie within the number of children or the indexer throws.
            VaRpmSwitchImg_InitC = user.c.Display;
            ((System.Windows.Controls.RadioButton)StackPanel_VaRpmSwitch.Children[user.c.Display]).IsChecked = true;
            // Applying the mode here also writes user.c.Display back and calls
            // user.FileWriteUser() during startup, even though the value is unchanged.
            VaRpmSwitchImg(VaRpmSwitchImg_InitC);
        }
        /// <summary>
        /// VaRpmSwitchImg轉換
        /// </summary>
        public void VaRpmSwitchImg(int sw)
        {
            // The inner tests on VaRpmSwitchImg_InitC below always match sw, because the field is
            // set to sw first.
            VaRpmSwitchImg_InitC = sw;
            // Mode 0 hides both gauge geometries whatever the fan light flag is. Both modes
            // reassign cpuid.hook to a new delegate on CpuIdHook.
            if (sw == 0)
            {
                cpuid.hook = new CYVOTRA.Cpuid.CpuidGetSet.Hook(CpuIdHook);
                if (VaRpmSwitchImg_InitC == 0)
                {
                    WhiteGeometry.Visibility = Visibility.Collapsed;
                    MyGeometry.Visibility = Visibility.Collapsed;
                }
            }

            // CPU指針轉速
            if (sw == 1)
            {
                cpuid.hook = new CYVOTRA.Cpuid.CpuidGetSet.Hook(CpuIdHook);
                if (VaRpmSwitchImg_InitC == 1)
                {
                    // In mode 1 the needles follow the fan light flag: StnLightOnOf_Fan 0 shows
                    // them and 1 hides them. Any other flag value leaves them unchanged.
                    if (StnLightOnOf_Fan == 0)
                    {
                        WhiteGeometry.Visibility = Visibility.Visible;
                        MyGeometry.Visibility = Visibility.Visible;
                    }
                    if (StnLightOnOf_Fan == 1)
                    {
                        WhiteGeometry.Visibility = Visibility.Collapsed;
                        MyGeometry.Visibility = Visibility.Collapsed;
                    }
                }
            }
            // A mode other than 0 or 1 changes no visibility but is still stored, and is later
            // used as a child index by VaRpmSwitchImg_Init.
            user.c.Display = sw;
            user.FileWriteUser();
        }
        #endregion

        #region StackPanelVaTemperature
        /// <summary>
        /// RadioButton_Click_StackPanelVaTemperature
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Click_VaTemperature(object sender, RoutedEventArgs e)
        {
            VaTemperature(Convert.ToInt32(((RadioButton)sender).Tag));
        }
        /// <summary>
        /// VaTemperature_Init初始化
        /// </summary>
        public void VaTemperature_Init()
        {
            // user.c.Temp picks the checked child of StackPanelVaTemperature by index. Unlike the
            // RPM switch, nothing is written back during init.
            VaTemperature_Int = user.c.Temp;
            ((System.Windows.Controls.RadioButton)StackPanelVaTemperature.Children[VaTemperature_Int]).IsChecked = true;
        }
        /// <summary>
        /// VaTemperature_Init轉換
        /// </summary>
        void VaTemperature(int temp)
        {
            // Chained assignment: the field and user.c.Temp both receive temp before the record is
            // written.
            VaTemperature_Int = user.c.Temp = temp;
            user.FileWriteUser();
        }
        #endregion
        /// <summary>
        /// 相關燈號
        /// </summary>
        public void Light()
        {
        }
        #region USB_62H   水冷 裝置 寫入
        /// <summary>
        /// USB_62H   水冷設置
        /// </summary>
        /// <param name="BYTE1"></param>
        /// <param name="BYTE2"></param>
        /// <param name="BYTE3"></param>
        /// <param name="BYTE4"></param>
        /// <param name="BYTE5"></param>
        public void USB_62H(byte BYTE1, byte BYTE2, byte BYTE3, byte BYTE4, byte BYTE5)
        {
            // Frame layout is 9 bytes: a leading 0, the command byte 0x62, the five payload bytes
            // in argument order, then two zero bytes. For example, USB_62H(0,0,0,0,0) sends
            // {0,0x62,0,0,0,0,0,0,0}.
            byte[] Send_B_0 = new byte[] { 0, 0x62, BYTE1, BYTE2, BYTE3, BYTE4, BYTE5, 0, 0, };
            classUSBPort.USB_62H(Send_B_0);
        }
        #endregion
        #region USB_61H   風扇 裝置 寫入
        /// <summary>
        /// USB_61H   風扇設置
        /// </summary>
        /// <param name="BYTE1"></param>
        /// <param name="BYTE2"></param>
        /// <param name="BYTE3"></param>
        /// <param name="BYTE4"></param>
        /// <param name="BYTE5"></param>
        public void USB_61H(byte BYTE1, byte BYTE2, byte BYTE3, byte BYTE4, byte BYTE5)
        {
            // Same 9-byte layout as USB_62H but with command byte 0x61.
            byte[] Send_B_0 = new byte[] { 0, 0x61, BYTE1, BYTE2, BYTE3, BYTE4, BYTE5, 0, 0, };
            classUSBPort.USB_61H(Send_B_0);
        }
        #endregion
        #region USB_60H   燈光 裝置 寫入
        /// <summary>
        /// USB_60H   燈光設置
        /// </summary>
        public void USB_60H()
        {
            // The payload is a fixed 0x00 followed by the five flags in the order Fan, Pum, Whi,
            // Blu, Lig. For example, with only the fan light checked the frame is
            // {0,0x60,0,1,0,0,0,0,0}.
            byte[] Send_B_0 = new byte[] { 0, 0x60, 0x00, StnLightOnOf_Fan, StnLightOnOf_Pum, StnLightOnOf_Whi, StnLightOnOf_Blu, StnLightOnOf_Lig, 0, };
            classUSBPort.USB_60H(Send_B_0);
        }
        #endregion
        #region CheckBoxVaSpeedScale 轉速刻度盤
        /// <summary>
        /// CheckBoxVaSpeedScale更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click_VaSpeedScale(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as false.
            VaSpeedScale(((CheckBox)sender).IsChecked == true);
        }
        /// <summary>
        /// CheckBoxVaSpeedScale初始化
        /// </summary>
        public void VaSpeedScale_Init()
        {
            // VaSpeedScale_InitB is set here but is not read anywhere in this file.
            VaSpeedScale_InitB = false;
            var b = user.c.Scale;
            CheckBoxVaSpeedScale.IsChecked = b;
            // Only the flag is set here, and no USB_60H is sent. The value reaches the device the
            // next time any handler calls USB_60H.
            StnLightOnOf_Lig = Convert.ToByte(b ? 1 : 0);
            // The sense is inverted: a checked box (flag 1) collapses the five scale marks, and
            // unchecked shows them.
            if (StnLightOnOf_Lig == 0)
            {
                Scale0.Visibility = Visibility.Visible;
                Scale1.Visibility = Visibility.Visible;
                Scale2.Visibility = Visibility.Visible;
                Scale3.Visibility = Visibility.Visible;
                Scale4.Visibility = Visibility.Visible;
            }
            else
            {
                Scale0.Visibility = Visibility.Collapsed;
                Scale1.Visibility = Visibility.Collapsed;
                Scale2.Visibility = Visibility.Collapsed;
                Scale3.Visibility = Visibility.Collapsed;
                Scale4.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// CheckBoxVaSpeedScale依據初始化
        /// </summary>
        /// <param name="b"></param>
        public void VaSpeedScale(bool b)
        {
            StnLightOnOf_Lig = Convert.ToByte(b ? 1 : 0);
            if (StnLightOnOf_Lig == 0)
            {
                Scale0.Visibility = Visibility.Visible;
                Scale1.Visibility = Visibility.Visible;
                Scale2.Visibility = Visibility.Visible;
                Scale3.Visibility = Visibility.Visible;
                Scale4.Visibility = Visibility.Visible;
            }
            else
            {
                Scale0.Visibility = Visibility.Collapsed;
                Scale1.Visibility = Visibility.Collapsed;
                Scale2.Visibility = Visibility.Collapsed;
                Scale3.Visibility = Visibility.Collapsed;
                Scale4.Visibility = Visibility.Collapsed;
            }
            // Sent after StnLightOnOf_Lig is updated so the frame carries the new value together
            // with the current fan, pump, white and blue flags.
            USB_60H();

            user.c.Scale = b;
            user.FileWriteUser();
        }
        #endregion

        #region FanPumpRPM 風扇泵浦
        /// <summary>
        /// 冷卻裝置初始化
        /// </summary>
        public void FanPumpRPM_Init()
        {
            // The text boxes show the raw numbers without thousands separators.
            // VaFanSpeedInputNo_Init later rewrites the fan box with the same value.
            TextBoxVaFanSpeedInputNo.Text = user.c.FanSpeedRPM.ToString() ;
            TextBoxVaPumpSpeedInputNo.Text = user.c.PumpSpeedRPM.ToString();
            // Sends a 0x62 and then a 0x61 frame, each with an all-zero payload, once at startup.
            byte[] Send_B_0 = new byte[] { 0, 0x62, 0, 0, 0, 0, 0, 0, 0, };
            classUSBPort.USB_62H(Send_B_0);
            Send_B_0 = new byte[] { 0, 0x61, 0, 0, 0, 0, 0, 0, 0, };
            classUSBPort.USB_61H(Send_B_0);
        }
        #endregion
        #region CheckBoxVaFanSpeedLigh 風扇泵浦燈號開關
        /// <summary>
        /// CheckBoxVaFanSpeedLight更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click_VaFanSpeedLightOnOf(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as false.
            VaFanSpeedLightOnOf(((System.Windows.Controls.CheckBox)sender).IsChecked == true);
        }
        /// <summary>
        /// CheckBoxVaFanSpeedLight初始化
        /// </summary>
        public void VaFanSpeedLightOnOf_Init()
        {
            VaFanSpeedLightOnOf_InitB = false;
            var b = user.c.FanSpeedSwich;
            CheckBoxVaFanSpeedLightOnOf.IsChecked = b;
            // The blue and fan flags always hold the same value, 1 when the box is checked.
            StnLightOnOf_Blu = Convert.ToByte(b ? 1 : 0);
            StnLightOnOf_Fan = Convert.ToByte(b ? 1 : 0);
            // Flag 0 shows the fan name, BlueGridGeometry and MyGeometry. Flag 1 hides the name
            // and MyGeometry but leaves BlueGridGeometry as it was. MyGeometry1 to MyGeometry20
            // are not touched during init.
            if (StnLightOnOf_Fan == 0)
            {
                VaFanNameOnOf.Visibility = Visibility.Visible;
                BlueGridGeometry.Visibility = Visibility.Visible;
                MyGeometry.Visibility = Visibility.Visible;
            }
            else
            {
                VaFanNameOnOf.Visibility = Visibility.Collapsed;
                MyGeometry.Visibility = Visibility.Collapsed;
            }

        }
        /// <summary>
        /// CheckBoxVaFanSpeedLigh依據初始化
        /// </summary>
        /// <param name="b"></param>
        void VaFanSpeedLightOnOf(bool b)
        {
            StnLightOnOf_Blu = Convert.ToByte(b ? 1 : 0);
            StnLightOnOf_Fan = Convert.ToByte(b ? 1 : 0);
            // Turning the light off (flag 0) shows MyGeometry through MyGeometry20. Turning it on
            // collapses only VaFanNameOnOf and MyGeometry, so MyGeometry1 to MyGeometry20 keep
            // their current visibility.
            if (StnLightOnOf_Fan == 0)
            {
                VaFanNameOnOf.Visibility = Visibility.Visible; // 風扇
                MyGeometry.Visibility = Visibility.Visible; // 風扇
                MyGeometry1.Visibility = Visibility.Visible;
                MyGeometry2.Visibility = Visibility.Visible;
                MyGeometry3.Visibility = Visibility.Visible;
                MyGeometry4.Visibility = Visibility.Visible;
                MyGeometry5.Visibility = Visibility.Visible;
                MyGeometry6.Visibility = Visibility.Visible;
                MyGeometry7.Visibility = Visibility.Visible;
                MyGeometry8.Visibility = Visibility.Visible;
                MyGeometry9.Visibility = Visibility.Visible;
                MyGeometry10.Visibility = Visibility.Visible;
                MyGeometry11.Visibility = Visibility.Visible;
                MyGeometry12.Visibility = Visibility.Visible;
                MyGeometry13.Visibility = Visibility.Visible;
                MyGeometry14.Visibility = Visibility.Visible;
                MyGeometry15.Visibility = Visibility.Visible;
                MyGeometry16.Visibility = Visibility.Visible;
                MyGeometry17.Visibility = Visibility.Visible;
                MyGeometry18.Visibility = Visibility.Visible;
                MyGeometry19.Visibility = Visibility.Visible;
                MyGeometry20.Visibility = Visibility.Visible;
            }
            else
            {
                VaFanNameOnOf.Visibility = Visibility.Collapsed; // 風扇
                MyGeometry.Visibility = Visibility.Collapsed; // 風扇
            }

            // The light frame goes first with the updated fan and blue flags, then a 0x61 fan
            // frame with an all-zero payload.
            USB_60H();
            USB_61H(0, 0, 0, 0, 0);
            user.c.FanSpeedSwich = b;
            user.FileWriteUser();
        }
        #endregion
        #region TextBoxVaFanSpeedInputNo 風扇轉速
        /// <summary>
        /// TextBoxVaFanSpeedInputNo更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDown_TextBox_VaFanSpeedInputNo(object sender, KeyEventArgs e)
        {
            // Only Return sets the flag, and other keys leave it unchanged.
            // PreviewTextInput_TextBox_VaFanSpeedInputNo reads the flag and clears it.
            if (e.Key == Key.Return)
            {
                FanSpeed_KeyDown = true;
            }
        }


        /// <summary>
        /// PreviewTextInput_TextBox_VaFanSpeedInputNo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewTextInput_TextBox_VaFanSpeedInputNo(object sender, TextCompositionEventArgs e)
        {
            // With the flag set, the current text is committed instead of filtering the incoming
            // character.
            if (FanSpeed_KeyDown)
            {
                try
                {
                    // Commas are stripped so a previously formatted value such as "3,000" parses
                    // again as 3000.
                    string strNo = ((System.Windows.Controls.TextBox)sender).Text.Replace(",", ""); // 轉速暫存
                    ((System.Windows.Controls.TextBox)sender).Text = string.Format("{0:N0}", Convert.ToInt32(strNo)); // 3,000
                    ((System.Windows.Controls.TextBox)sender).Tag = strNo; // 3000
                    // One parsed value is written to both user.c.FanSpeedRPM and
                    // VaFanSpeedInputNo. The record is written only when parsing succeeds.
                    user.c.FanSpeedRPM = VaFanSpeedInputNo = Convert.ToInt32(strNo);
                    user.FileWriteUser();
                }
                catch
                {
                    // Any failure, such as empty text or a number beyond Int32 like "9999999999",
                    // restores the text from Tag, which holds the last committed digits. An empty
                    // Tag leaves the box empty.
                    string strNo = ((System.Windows.Controls.TextBox)sender).Tag.ToString();
                    if (strNo.Length == 0)
                    {
                        ((System.Windows.Controls.TextBox)sender).Text = "";
                    }
                    else
                    {
                        ((System.Windows.Controls.TextBox)sender).Text = string.Format("{0:N0}", Convert.ToInt32(strNo));
                    }
                }
            }
            else
            {
                // Any character that is not a digit is marked handled, so it is not inserted.
                // Commas typed by the user are rejected too.
                e.Handled = new Regex("[^0-9]+").IsMatch(e.Text); // 驗證碼
            }
            // Cleared on every call, so one Return commits the value at most once.
            FanSpeed_KeyDown = false;
        }
        /// <summary>
        /// TextBoxVaFanSpeedInputNo初始化
        /// </summary>
        public void VaFanSpeedInputNo_Init()
        {
            // The box gets the plain number without separators. Tag is not set here.
            VaFanSpeedInputNo = user.c.FanSpeedRPM;

            TextBoxVaFanSpeedInputNo.Text = VaFanSpeedInputNo.ToString();
        }
        #endregion
        #region MenuFan 風扇選項
        /// <summary>
        /// 風扇選項點選
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_VaFanSpeedMenu(object sender, RoutedEventArgs e)
        {
            // The menu item's Header text becomes both the displayed fan name and
            // user.c.FanSpeedName.
            string strName = ((MenuItem)sender).Header.ToString();
            TextBlock_MenuItem_Fan.Text = strName;
            user.c.FanSpeedName = strName;
            user.FileWriteUser();
        }
        #endregion
        #region CheckBoxVaPumpSpeedLigh 水冷泵浦燈號開關
        /// <summary>
        /// CheckBoxVaPumpSpeedLight更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click_VaPumpSpeedLightOnOf(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as false.
            VaPumpSpeedLightOnOf(((System.Windows.Controls.CheckBox)sender).IsChecked == true);
        }
        /// <summary>
        /// CheckBoxVaPumpSpeedLight初始化
        /// </summary>
        public void VaPumpSpeedLightOnOf_Init()
        {
            VaPumpSpeedLightOnOf_InitB = false;
            var b = user.c.PumpSpeedSwich;
            CheckBoxVaPumpSpeedLightOnOf.IsChecked = b;

            // The white and pump flags always hold the same value, 1 when the box is checked.
            StnLightOnOf_Whi = Convert.ToByte(b ? 1 : 0);
            StnLightOnOf_Pum = Convert.ToByte(b ? 1 : 0);
            // Flag 0 shows the pump name, temperature, WhiteGridGeometry and WhiteGeometry. Flag 1
            // hides only the name and temperature, leaving both geometries as they were.
            if (StnLightOnOf_Pum == 0)
            {
                VaPumpNameOnOf.Visibility = Visibility.Visible;
                VaTempOnOf.Visibility = Visibility.Visible;
                WhiteGridGeometry.Visibility = Visibility.Visible;
                WhiteGeometry.Visibility = Visibility.Visible;
            }
            else
            {
                VaPumpNameOnOf.Visibility = Visibility.Collapsed;
                VaTempOnOf.Visibility = Visibility.Collapsed;
            }

        }
        /// <summary>
        /// CheckBoxVaPumpSpeedLigh依據初始化
        /// </summary>
        /// <param name="b"></param>
        void VaPumpSpeedLightOnOf(bool b)
        {
            StnLightOnOf_Whi = Convert.ToByte(b ? 1 : 0);
            StnLightOnOf_Pum = Convert.ToByte(b ? 1 : 0);
            // Turning the light off shows WhiteGeometry through WhiteGeometry20. Turning it on
            // collapses the name, temperature and WhiteGeometry only, so WhiteGeometry1 to
            // WhiteGeometry20 keep their current visibility.
            if (StnLightOnOf_Pum == 0)
            {
                VaPumpNameOnOf.Visibility = Visibility.Visible;
                VaTempOnOf.Visibility = Visibility.Visible;
                WhiteGeometry.Visibility = Visibility.Visible;
                WhiteGeometry1.Visibility = Visibility.Visible;
                WhiteGeometry2.Visibility = Visibility.Visible;
                WhiteGeometry3.Visibility = Visibility.Visible;
                WhiteGeometry4.Visibility = Visibility.Visible;
                WhiteGeometry5.Visibility = Visibility.Visible;
                WhiteGeometry6.Visibility = Visibility.Visible;
                WhiteGeometry7.Visibility = Visibility.Visible;
                WhiteGeometry8.Visibility = Visibility.Visible;
                WhiteGeometry9.Visibility = Visibility.Visible;
                WhiteGeometry10.Visibility = Visibility.Visible;
                WhiteGeometry11.Visibility = Visibility.Visible;
                WhiteGeometry12.Visibility = Visibility.Visible;
                WhiteGeometry13.Visibility = Visibility.Visible;
                WhiteGeometry14.Visibility = Visibility.Visible;
                WhiteGeometry15.Visibility = Visibility.Visible;
                WhiteGeometry16.Visibility = Visibility.Visible;
                WhiteGeometry17.Visibility = Visibility.Visible;
                WhiteGeometry18.Visibility = Visibility.Visible;
                WhiteGeometry19.Visibility = Visibility.Visible;
                WhiteGeometry20.Visibility = Visibility.Visible;
            }
            else
            {
                VaPumpNameOnOf.Visibility = Visibility.Collapsed;
                VaTempOnOf.Visibility = Visibility.Collapsed;
                WhiteGeometry.Visibility = Visibility.Collapsed;
            }
            // The light frame goes first with the updated pump and white flags, then a 0x62 frame
            // with an all-zero payload.
            USB_60H();
            USB_62H(0, 0, 0, 0, 0);
            user.c.PumpSpeedSwich = b;
            user.FileWriteUser();
        }
        #endregion
        #region TextBoxVaPumpSpeedInputNo 水冷轉速
        /// <summary>
        /// TextBoxVaPumpSpeedInputNo更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDown_TextBox_VaPumpSpeedInputNo(object sender, KeyEventArgs e)
        {
            // Only Return sets PumpSpeed_KeyDown, and other keys leave it unchanged.
            if (e.Key == Key.Return)
            {
                PumpSpeed_KeyDown = true;
            }
        }
        #endregion
    }
}
