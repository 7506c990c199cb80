/*
 * Handles one USB HID device, looked up by the product ID in Find_PID, from a WPF window. Once the
 * window handle exists, a message hook on it restarts the USB listener on each matching window
 * message, and listenHook re-checks whether the device is online. When the port opens, UsbOnline
 * reads the firmware version, sends the 60H command and, depending on the user's fan and pump
 * switches, zeroed 61H and 62H commands.
 */
using CYVOTRA.Class;
using DALLERIA_M4.Usb;
using CYVOTRA;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using Path = System.Windows.Shapes.Path;

namespace CYVOTRA.Page
{
    public partial class StartWindow : Window
    {
        private bool isInitialized = false;

        private CheckMainAPP checkMainAPP;//寫入通訊埠PID來檢查已經開啟子視窗
        private DALLERIA_M4.Usb.ClassUSBListener classUSBListener;//檢查USB插拔
        private DALLERIA_M4.Usb.ClassUSBOnline classUSBOnline;//USBhid連接
        private Cpuid.CpuidGetSet cpuid = new Cpuid.CpuidGetSet(); //CPU風扇
        private DALLERIA_M4.Usb.ClassUSBPort classUSBPort = new DALLERIA_M4.Usb.ClassUSBPort();
        private CYVOTRA.Note.User user = new CYVOTRA.Note.User();
        private CYVOTRA.Class.Server server = new CYVOTRA.Class.Server();
        private CYVOTRA.Class.NotifyIcon notifyIcon;//隱藏到右下角
        /// <summary>
        /// Both the device lookup and the port initialisation in UsbOnline use this same ID string.
        /// </summary>
        private string Find_PID = "B533";//USB裝置
        private string FwVerNo = "";
        private byte TempH = 50, TempL = 50, TempLl = 50, TempD = 50;// 溫度
        private int FwH, FwL;// 韌體
        private Thread ThreadFan;
        private List<Cpuid.CpuidGetSet.SENSOR> FanRPM;
        private List<Cpuid.CpuidGetSet.SENSOR> FanPWM;
        public bool VaRpmSwitchImg_InitB = false;
        public int VaRpmSwitchImg_InitC = 0;
        public int VaTemperature_Int = 0;
        private Cpuid.CpuidGetSet.SENSOR sENSORcpuTEM;
        int CpuDelay = 100;
        private byte StnLightOnOf_Fan = 1, StnLightOnOf_Pum = 1, StnLightOnOf_Whi = 1, StnLightOnOf_Blu = 1, StnLightOnOf_Lig = 1;
        public bool VaSpeedScale_InitB = false, VaFanSpeedLightOnOf_InitB = false;
        int MenuFanTotal = 0, MenuFan = 0, MenuPump = 0;
        private bool FanSpeed_KeyDown = false;
        public int VaFanSpeedInputNo = 0;
        public bool VaPumpSpeedLightOnOf_InitB = false;
        private bool PumpSpeed_KeyDown = false;
        public int VaPumpSpeedInputNo = 0;
        public StartWindow()
        {
            InitializeComponent();
            // StartInTray and FindMainApp go through this instance and do nothing, or return
            // false, while it is null.
            checkMainAPP = new CheckMainAPP(this);
        }
        public void StartInTray()
        {
            if (checkMainAPP != null)
                checkMainAPP.WindowSize(1);
        }
        public void StartShown()
        {
            if (!isInitialized)
            {
                InitializeComponent();
                isInitialized = true;
            }
            Show();
        }
        public bool FindMainApp()
        {
            return checkMainAPP != null && checkMainAPP.Only();
        }
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The handle exists only after the source is initialised, so the hook cannot be added
            // in the constructor.
            HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(UsbListener);
        }
        private IntPtr UsbListener(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam, ref bool handled)
        {
            switch (msg)
            {
                // Only this message code restarts listening. The hook always returns zero and
                // never sets handled, so WPF still processes the message normally.
                case 0x219:
                    classUSBListener.StartListen();
                    break;
            }
            return IntPtr.Zero;
        }
        private void listenHook(string vid, string pid, string port, int plug)
        {
            bool online = UsbOnline();
            // A second check runs 200 ms later when the first result contradicts the event: a
            // removal (plug 0) while the device still reports online, or an insertion (plug 1)
            // before it appears. The result of that retry is not used.
            if (online == true && plug == 0 || online == false && plug == 1)
            {
                Thread.Sleep(200);//延遲
                UsbOnline();
            }
        }
        private bool UsbOnline()
        {
            classUSBOnline.GetOnline();
            classUSBOnline.GetUSB_find(Find_PID);
            // No command is sent unless Init succeeds, and its result is what UsbOnline returns.
            bool b = classUSBPort.Init(classUSBOnline.USBHID_bc, Find_PID);
            if (b)
            {
                SetFwVer();//韌體版本
                {
                    USB_60H();//燈光在軟體不變
                }
                // With the switch off, the fan command is sent with all five arguments zero. The
                // pump command below is handled the same way.
                if (!user.c.FanSpeedSwich)
                {
                    USB_61H(0, 0, 0, 0, 0);
                }
                if (!user.c.PumpSpeedSwich)
                {
                    USB_62H(0, 0, 0, 0, 0);
                }
            }
            return b;
        }
        private void SetFwVer()
        {
            byte[] byteA = classUSBPort.USB_30H();
            // The version comes from bytes 2 and 3 of the 30H reply, so values 1 and 5 give "1.5".
            // The reply must hold at least four bytes.
            FwVerNo = byteA[2].ToString() + "." + byteA[3].ToString();
            TextBlock_FW_ver.Text = FwVerNo;
            FwH = byteA[2];
            FwL = byteA[3];
            // VerInit runs only after FwH and FwL hold the new values.
            VerInit();
        }
    }
}
