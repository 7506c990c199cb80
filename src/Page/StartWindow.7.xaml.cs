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
        ClassUSBListener classUSBListener;
        ClassUSBOnline classUSBOnline;
        CYVOTRA.CheckMainAPP checkMainAPP;
        CYVOTRA.Class.NotifyIcon notifyIcon;
        List<GuidVo> list;
        CYVOTRA.Cpuid.CpuidGetSet.SENSOR sENSORcpuTEM;
        CYVOTRA.Cpuid.CpuidGetSet cpuid = new CYVOTRA.Cpuid.CpuidGetSet();
        ClassUSBPort classUSBPort = new ClassUSBPort();
        CYVOTRA.Note.User user = new CYVOTRA.Note.User();
        CYVOTRA.Class.Server server = new CYVOTRA.Class.Server();
        PathGeometry borGeometry = new PathGeometry();
        int index = 0;
        string Find_PID = "B533";
        string FwVerNo = "";
        byte TempH = 0;
        byte TempL = 0;
        byte TempLl = 0;
        byte TempD = 0;
        int FwH = 0;
        int FwL = 0;
        Thread ThreadFan = null;
        List<CYVOTRA.Cpuid.CpuidGetSet.SENSOR> FanRPM = null;
        List<CYVOTRA.Cpuid.CpuidGetSet.SENSOR> FanPWM = null;
        int MenuFanTotal = 0;
        int MenuFan = 0;
        int MenuPump = 0;
        int CpuDelay = 100;
        public bool VaRpmSwitchImg_InitB = false;
        public int VaRpmSwitchImg_InitC = 0;
        public int VaTemperature_Int = 0;
        byte StnLightOnOf_Fan = 1;
        byte StnLightOnOf_Pum = 1;
        byte StnLightOnOf_Whi = 1;
        byte StnLightOnOf_Blu = 1;
        byte StnLightOnOf_Lig = 1;
        public bool VaSpeedScale_InitB = false;
        public bool VaFanSpeedLightOnOf_InitB = false;
        public int VaFanSpeedInputNo = 0;
        public bool VaPumpSpeedLightOnOf_InitB = false;
        public int VaPumpSpeedInputNo = 0;

        public StartWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 自定義視窗大小
        /// </summary>
        public void StartWindow1()
        {
            checkMainAPP.WindowSize(1);
        }
        /// <summary>
        /// 初始化視窗元件
        /// </summary>
        public void StartWindow2()
        {
            // 防止重複初始化
            if (!isInitialized)
            {
                InitializeComponent();
                isInitialized = true;
            }
        }

        bool isInitialized = false; // 防止重複初始化
                                    /// <summary>
                                    /// USB HOOK 插拔監聽
                                    /// </summary>
                                    /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The hook needs the native window handle, which only exists from OnSourceInitialized
            // on, so it cannot be added in the constructor.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(new HwndSourceHook(USBListenter));
        }

        // 監聽信息
        IntPtr USBListenter(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam, ref bool handled)
        {
            // 0x0219 is the Windows WM_DEVICECHANGE message; any device arrival or removal makes
            // the listener rescan, and the message is never marked handled, so normal processing
            // continues.
            if (msg == 0x0219)
                classUSBListener.StartListen();
            return IntPtr.Zero;
        }

        void listenHook(string vid, string pid, string port, int plug)
        {
            bool bUSB = UsbOnline();
            // A device that still answers after a removal event, or is missing after an arrival
            // event, may be in mid-enumeration; both cases get a second check after 200 ms.
            var cbxPortsTextIsLastIndex = bUSB && plug == 0;
            var cbxPortsTextIsNullIndex = !bUSB && plug == 1;
            if (cbxPortsTextIsLastIndex || cbxPortsTextIsNullIndex)
            {
                Thread.Sleep(200);
                UsbOnline();
            }
            // plug is 1 or more for an arrival and 0 for a removal.
            var event_info = plug >= 1 ? "online" : "offline";
        }

        /// <summary>
        /// Usb 網路抓取
        /// </summary>
        /// <returns></returns>
        bool UsbOnline()
        {
            // Device list, PID filter and port open run in this order, since each step reads what
            // the one before it produced.
            classUSBOnline.GetOnline();
            classUSBOnline.GetUSB_find(Find_PID);
            bool bUSB = classUSBPort.Init(classUSBOnline.USBHID_bc, Find_PID);
            if (bUSB)
            {
                var port = classUSBPort.uSBHID_Port.DevicePath;
                // Once connected, the firmware version is read first, then the current light bytes
                // are sent, then fan and pump are zeroed if their switches are off in the saved
                // settings.
                SetFwVer();
                USB_60H();
                if (!user.c.FanSpeedSwich) USB_61H(0, 0, 0, 0, 0);
                if (!user.c.PumpSpeedSwich) USB_62H(0, 0, 0, 0, 0);
            }
            return bUSB;
        }

        /// <summary>
        /// 顯示裝置固件
        /// </summary>
        void SetFwVer()
        {
            byte[] bstra = classUSBPort.USB_30H();
            // Bytes 2 and 3 of the 30H reply are the major and minor version, e.g. 1 and 5 show as
            // "1.5".
            FwVerNo = bstra[2].ToString() + "." + bstra[3].ToString();
            TextBlock_FW_ver.Text = FwVerNo;
            FwH = bstra[2];
            FwL = bstra[3];
            VerInit();
        }

        /// <summary>
        /// 顯示CPU溫度
        /// </summary>
        /// <param name="t"></param>
        void SetCpuTemp(float t)
        {
            bool bTemp = true;
            int iT0 = 0, iT1 = 0, iT2 = 0, iTsum = 0;
            // VaTemperature_Int is 0 for Celsius and 1 for Fahrenheit; it sets which digits go to
            // the device.
            if (VaTemperature_Int == 0) // 攝氏
            {
                // Celsius sends tens, units and one decimal, e.g. t = 45.6 gives iTsum 456, digits
                // 4, 5, 6. Convert.ToInt32 rounds to even, so 45.66 becomes 457.
                iTsum = Convert.ToInt32(t * 10);
                iT0 = Convert.ToInt32(iTsum / 100);
                iT1 = Convert.ToInt32(iTsum % 100 / 10);
                iT2 = Convert.ToInt32((t * 10) % 10);
                // Three digits hold at most 99.9, so 99 and above is pinned to 9, 9, 9.
                if (t >= 99)
                {
                    iT0 = 9;
                    iT1 = 9;
                    iT2 = 9;
                }
            }
            if (VaTemperature_Int == 1)  // 華氏
            {
                // Fahrenheit sends three whole digits with no decimal, e.g. t = 45 gives 113,
                // digits 1, 1, 3.
                iTsum = Convert.ToInt32(1.8f * t + 32);
                iT0 = Convert.ToInt32(iTsum / 100);
                iT1 = Convert.ToInt32(iTsum % 100 / 10);
                iT2 = Convert.ToInt32(iTsum % 10);
            }
            // CPU溫度
            byte Num0 = Name(iT0);
            byte Num1 = Name(iT1);
            byte Num2 = Name(iT2);
            // The unit byte is 1 for Celsius and 0 for Fahrenheit, the opposite of
            // VaTemperature_Int.
            byte UintC = Convert.ToByte(VaTemperature_Int == 0 ? 1 : 0);
            TempName0(iT0);
            TempName1(iT1);
            TempName2(iT2);
            TempUnit(VaTemperature_Int);
            // The last sent digits and unit are cached, so the 63H packet goes out only when
            // something changed and not on every sensor tick.
            if (TempH == Num0 && TempL == Num1 && TempLl == Num2 && TempD == UintC)
            {
            }
            else
            {
                TempH = Num0;
                TempL = Num1;
                TempLl = Num2;
                TempD = UintC;
                // Every command packet is 9 bytes: a leading 0, the command byte, five payload
                // bytes and two trailing zeros.
                byte[] Send_B_1 = new byte[] { 0, 0x63, Num0, Num1, Num2, UintC, 0, 0, 0, };
                byte[] Read_B_1 = classUSBPort.USB_63H(Send_B_1);
            }
        }

        /// <summary>
        /// 視窗大小切換
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_WindowsSize(object sender, RoutedEventArgs e)
        {
            checkMainAPP.WindowSize(Convert.ToInt32(((System.Windows.Controls.Button)sender).Tag));
        }
        /// <summary>
        /// 視窗關閉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClosedWindow(object sender, EventArgs e)
        {
            // Every light byte is set to 1 before the 60H send on close, so the device is left
            // with the same flags a checked box produces, whatever the user chose.
            StnLightOnOf_Fan = 1;
            StnLightOnOf_Pum = 1;
            StnLightOnOf_Whi = 1;
            StnLightOnOf_Blu = 1;
            StnLightOnOf_Lig = 1;
            USB_60H();
            USB_61H(0, 0, 0, 0, 0);
            USB_62H(0, 0, 0, 0, 0);
            // On close the display gets a fixed digit pattern with the Celsius unit, then fan and
            // pump get all-zero 61H and 62H packets.
            byte[] Send_B_0 = new byte[] { 0, 0x63, 0x88, 0x88, 0x88, 0x01, 0, 0, 0, };
            byte[] Read_B_0 = classUSBPort.USB_63H(Send_B_0);
            Send_B_0 = new byte[] { 0, 0x61, 0, 0, 0, 0, 0, 0, 0, };
            Read_B_0 = classUSBPort.USB_61H(Send_B_0);
            Send_B_0 = new byte[] { 0, 0x62, 0, 0, 0, 0, 0, 0, 0, };
            Read_B_0 = classUSBPort.USB_62H(Send_B_0);
        }
        /// <summary>
        /// 視窗Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Settings must be loaded before any _Init call below, since each one reads from
            // user.c.
            user.FileReadUser(); // 使用者記錄查詢

            Process currentProcess = Process.GetCurrentProcess();
            // Only a second copy started from the same full file path closes itself; a copy with
            // the same process name from another folder keeps running.
            Process[] processlist = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (Process theprocess in processlist)
            {
                if (theprocess.Id != currentProcess.Id)
                { //檢查完整路徑
                    if (theprocess.MainModule.FileName == currentProcess.MainModule.FileName)
                    {
                        Close();
                        return;
                    }
                }
            }

            // These calls push saved settings into the controls and the light bytes before USB
            // starts, so the first 60H packet in UsbOnline already carries the user's choices.
            VaRpmSwitchImg_Init();
            VaTemperature_Init();
            VaSpeedScale_Init();
            FanPumpRPM_Init();
            VaFanSpeedLightOnOf_Init();
            VaFanSpeedInputNo_Init();
            VaPumpSpeedLightOnOf_Init();
            VaPumpSpeedInputNo_Init();
            cpuid.hook = new CYVOTRA.Cpuid.CpuidGetSet.Hook(CpuIdHook);
            cpuid.Init();

            VerInit();

            // classUSBListener and classUSBOnline must exist before UsbOnline runs, and before any
            // device change message reaches USBListenter.
            checkMainAPP = new CYVOTRA.CheckMainAPP(this);
            notifyIcon = new Class.NotifyIcon(this);
            classUSBListener = new ClassUSBListener(this, new ClassUSBListener.ListenHook(listenHook));
            classUSBOnline = new ClassUSBOnline();
            UsbOnline(); // 即時設備使用狀態

            ShowUserGudie();
        }
        /// <summary>
        /// 工作排程監聽
        /// </summary>
        /// <param name="i"></param>
        public void CpuIdHook(int i) {
            // B. 斷線連線
            if (i == -1)
            { }
            // D. 轉速
            if (i == 1)
            {
                this.ThreadFan = new Thread(async () => {
                    var cpuid_fan = cpuid.ReadSensors();
                    if (cpuid.hardware_mb == null || cpuid.hardware_cpu == null || cpuid.hardware_gpu == null)
                    {
                        return;
                    }
                    // Fan sensors are read only by the CPU name at index 0; the board and GPU
                    // names are only checked for null.
                    var listName =  new List<string>(){ cpuid.hardware_cpu.Name, cpuid.hardware_mb.Name, cpuid.hardware_gpu.Name };
                    SetCpuTemp(cpuid_fan.Temp); // CPU溫度
                    if (VaRpmSwitchImg_InitC == 1)
                    {

                        FanRPM = cpuid.ReadFanSensors(listName[0], cpuid_fan); 

                        if (FanRPM.Count == 0)
                        {
                            // MenuFanTotal works as a flag: 1 means the fan menu is built and the
                            // RPM box is enabled. The menu is built once when sensors first appear
                            // and released when the display mode leaves 1.
                            if (MenuFanTotal == 0)
                            {
                                MenuFanTotal = 0;
                                Button_FanSpeedMenuRelease();
                                TextBoxVaFanSpeedInputNo.IsEnabled = false;

                            }

                        }
                        else
                        {
                            if (MenuFanTotal == 0)
                            {
                                MenuFanTotal = 1;
                                Button_FanSpeedMenuCreate(FanRPM);
                                TextBoxVaFanSpeedInputNo.IsEnabled = true;
                            }


                            // CpuDelay starts at 100, so the first tick with fan sensors updates
                            // RPM at once; after that it runs on every 101st tick, and the CLOCK
                            // and STACK images swap each time.
                            if (CpuDelay < 100)
                            {
                                CpuDelay += 1;
                            }
                            else
                            {
                                CpuDelay = 0;

                                RpmS10(FanRPM); // 轉速值排程
                                if (Img_CLOCK.Visibility == Visibility.Visible)
                                {
                                    Img_CLOCK.Visibility = Visibility.Hidden;
                                    Img_STACK.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    Img_CLOCK.Visibility = Visibility.Visible;
                                    Img_STACK.Visibility = Visibility.Hidden;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (MenuFanTotal == 1)
                        {
                            MenuFanTotal = 0;

                            Button_FanSpeedMenuRelease();
                            TextBoxVaFanSpeedInputNo.IsEnabled = false;

                        }
                    }
                });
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
            VaRpmSwitchImg(Convert.ToInt32(((System.Windows.Controls.RadioButton)sender).Tag));
        }
        /// <summary>
        /// VaRpmSwitchImg初始化
        /// </summary>
        public void VaRpmSwitchImg_Init()
        {
            // user.c.Display is used as the child index of StackPanel_VaRpmSwitch, so it must stay
            // in the range of the radio buttons there.
            VaRpmSwitchImg_InitC = user.c.Display;
            ((System.Windows.Controls.RadioButton)StackPanel_VaRpmSwitch.Children[user.c.Display]).IsChecked = true;
            VaRpmSwitchImg(VaRpmSwitchImg_InitC);
        }
        /// <summary>
        /// VaRpmSwitchImg轉換
        /// </summary>
        public void VaRpmSwitchImg(int sw)
        {
            // Mode 0 hides the gauge needles. Mode 1 shows them only while the fan light byte is
            // 0. Either mode is saved at once.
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
            // user.c.Temp is used as a child index of StackPanelVaTemperature, so only 0 or 1 can
            // come from the settings file.
            VaTemperature_Int = user.c.Temp;
            ((System.Windows.Controls.RadioButton)StackPanelVaTemperature.Children[VaTemperature_Int]).IsChecked = true;
        }
        /// <summary>
        /// VaTemperature_Init轉換
        /// </summary>
        void VaTemperature(int temp)
        {
            // Only the saved unit changes here; the device gets the new unit on the next
            // SetCpuTemp call, through the cached-value check.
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
            byte[] Send_B_0 = new byte[] { 0, 0x62, BYTE1, BYTE2, BYTE3, BYTE4, BYTE5, 0, 0, };
            byte[] Read_B_0 = classUSBPort.USB_62H(Send_B_0);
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
            byte[] Send_B_0 = new byte[] { 0, 0x61, BYTE1, BYTE2, BYTE3, BYTE4, BYTE5, 0, 0, };
            byte[] Read_B_0 = classUSBPort.USB_61H(Send_B_0);
        }
        #endregion
        #region USB_60H   燈光 裝置 寫入
        /// <summary>
        /// USB_60H   燈光設置
        /// </summary>
        public void USB_60H()
        {
            // Byte order after the command is a 0, then fan, pump, white, blue and scale light
            // bytes. Each is 1 when its checkbox is checked and 0 when it is not.
            byte[] Send_B_0 = new byte[] { 0, 0x60, 0x00, StnLightOnOf_Fan, StnLightOnOf_Pum, StnLightOnOf_Whi, StnLightOnOf_Blu, StnLightOnOf_Lig, 0, };
            byte[] Read_B_0 = classUSBPort.USB_60H(Send_B_0);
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
            VaSpeedScale(((CheckBox)sender).IsChecked == true);
        }
        /// <summary>
        /// CheckBoxVaSpeedScale初始化
        /// </summary>
        public void VaSpeedScale_Init()
        {
            VaSpeedScale_InitB = false;
            var b = user.c.Scale;
            CheckBoxVaSpeedScale.IsChecked = b;
            // The scale marks on screen are shown when the light byte is 0 and collapsed when it
            // is 1.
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
        }
        /// <summary>
        /// CheckBoxVaSpeedScale依據初始化
        /// </summary>
        /// <param name="b"></param>
        public void VaSpeedScale(bool b)
        {
            // Unlike VaSpeedScale_Init, this also sends 60H so the device follows the checkbox at
            // once, then saves the choice.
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
            TextBoxVaFanSpeedInputNo.Text = user.c.FanSpeedRPM.ToString() ;
            TextBoxVaPumpSpeedInputNo.Text = user.c.PumpSpeedRPM.ToString();
            // The pump and fan get all-zero packets at startup whatever is saved; only the text
            // boxes take the saved RPM values.
            byte[] Send_B_0 = new byte[] { 0, 0x62, 0, 0, 0, 0, 0, 0, 0, };
            byte[] Read_B_0 = classUSBPort.USB_62H(Send_B_0);
            Send_B_0 = new byte[] { 0, 0x61, 0, 0, 0, 0, 0, 0, 0, };
            Read_B_0 = classUSBPort.USB_61H(Send_B_0);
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
            // One checkbox drives both the blue and fan light bytes, so they always hold the same
            // value.
            StnLightOnOf_Blu = Convert.ToByte(b ? 1 : 0);
            StnLightOnOf_Fan = Convert.ToByte(b ? 1 : 0);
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

            // The new light bytes go out first, then the fan is zeroed with 61H, and only then is
            // the switch saved.
            USB_60H();
            USB_61H(0, 0, 0, 0, 0);
            user.c.FanSpeedSwich = b;
            user.FileWriteUser();
        }
        #endregion
        #region TextBoxVaFanSpeedInputNo 風扇轉速
        /// <summary>
        /// FanSpeed_KeyDown是否為按鍵觸發
        /// </summary>
        bool FanSpeed_KeyDown = false;
        /// <summary>
        /// TextBoxVaFanSpeedInputNo更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDown_TextBox_VaFanSpeedInputNo(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter sets a one-shot flag that the next PreviewTextInput uses to commit the
                // value instead of filtering a character.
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
            if (FanSpeed_KeyDown)
            {
                try
                {
                    // On commit the group commas are removed and the number is parsed, e.g.
                    // "3,000" becomes 3000, is shown again as "3,000", and the plain "3000" is
                    // kept in Tag as the last good value.
                    string strNo = ((System.Windows.Controls.TextBox)sender).Text.Replace(",", ""); // 轉速暫存
                    ((System.Windows.Controls.TextBox)sender).Text = string.Format("{0:N0}", Convert.ToInt32(strNo)); // 3,000
                    ((System.Windows.Controls.TextBox)sender).Tag = strNo; // 3000
                    user.c.FanSpeedRPM = VaFanSpeedInputNo = Convert.ToInt32(strNo);
                }
                catch
                {
                    // If parsing fails, for example on an empty box or a number beyond int range,
                    // the box is restored from the last good value in Tag, or cleared if Tag is
                    // empty.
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
                // Outside a commit, any typed text holding a non-digit is refused, so only 0 to 9
                // reach the box.
                e.Handled = new Regex("[^0-9]+").IsMatch(e.Text); // 驗證碼
            }
            // The Enter flag is cleared after every input, so a commit needs a fresh Enter each
            // time.
            FanSpeed_KeyDown = false;
        }
        /// <summary>
        /// TextBoxVaFanSpeedInputNo初始化
        /// </summary>
        public void VaFanSpeedInputNo_Init()
        {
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
            // The menu header text is saved as the fan name, so headers must be unique to tell
            // fans apart.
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

            // One checkbox drives both the white and pump light bytes; on screen the pump parts
            // are shown when the byte is 0.
            StnLightOnOf_Whi = Convert.ToByte(b ? 1 : 0);
            StnLightOnOf_Pum = Convert.ToByte(b ? 1 : 0);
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
            if (StnLightOnOf_Pum == 0)
            {
                VaPumpNameOnOf.Visibility = Visibility.Visible;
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
            // The new light bytes go out first, then the pump is zeroed with 62H, and only then is
            // the switch saved.
            USB_60H();
            USB_62H(0, 0, 0, 0, 0);
            user.c.PumpSpeedSwich = b;
            user.FileWriteUser();
        }
        #endregion
        #region TextBoxVaPumpSpeedInputNo 水冷轉速
        /// <summary>
        /// PumpSpeed_KeyDown是否為按鍵觸發
        /// </summary>
        bool PumpSpeed_KeyDown = false;
        /// <summary>
        /// TextBoxVaPumpSpeedInputNo更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDown_TextBox_VaPumpSpeedInputNo(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // This sets the same one-shot Enter flag for the pump box as
                // KeyDown_TextBox_VaFanSpeedInputNo does for the fan box.
                PumpSpeed_KeyDown = true;
            }
        }
        #endregion
    }
}
