/*
 * Wraps a native hardware-monitoring SDK. A background init thread loads the library, lists the
 * hardware devices and binds fixed sensor descriptors by device class: CPU and mainboard into
 * single fields, and GPUs, drives and memory into lists. Init then calls Start, which launches a
 * polling loop. Each cycle refreshes the SDK, waits InforDelay ms, and writes mainboard, fan and
 * CPU readings into the public fields, which callers read from other threads. Every SDK call goes
 * through the shared static pSDK, and the hook delegate reports init failure (-1) and the start of
 * polling (1).
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CYVOTRA.Cpuid
{
    public class CpuidGetSet
    {
        /// <summary>
        /// Static, so every instance and the static Read helpers share one SDK session, and Close
        /// on any instance closes it for all of them.
        /// </summary>
        public static CPUIDSDK pSDK = new CPUIDSDK();

        public delegate void Hook(int i);
        /// <summary>
        /// Called with -1 when SDK init fails and with 1 from Start; both calls run on a worker
        /// thread, not on the thread that called Init. Null means no notification.
        /// </summary>
        public Hook hook = null;

        /// <summary>
        /// Passed to pSDK.Init as the folder, together with the DLL file name.
        /// </summary>
        private string APP_PATH = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// Filled by pSDK.Init through ref; any nonzero value is treated as failure.
        /// </summary>
        public int error_code = 0;
        /// <summary>
        /// Refines error_code; CPUID_CSharp_ErrorCode reads it only for codes 0x1 and 0x2.
        /// </summary>
        public int extended_error_code = 0;
        /// <summary>
        /// Set by CPUID_CSharp_ErrorCode and written only to the console on init failure.
        /// </summary>
        private string error_message = "";
        public int dll_version = 0;

        /// <summary>
        /// Rebuilt on each init run and left sorted by deviceClass, then by deviceIndex.
        /// </summary>
        private List<DEVICE> ListDevice = new List<DEVICE>();

        private int TemperatureV = 0;//温度值 0 °C，1 °F
        /// <summary>
        /// Unit string copied into temperature descriptors at init. Changing it later does not
        /// relabel descriptors that already exist.
        /// </summary>
        private string Temperature = "°C";
        private string Temperature_C = "°C";
        private string Temperature_F = "°F";

        /// <summary>
        /// Milliseconds awaited after each RefreshInformation before the reads, so one poll cycle
        /// takes at least 250 ms plus read time.
        /// </summary>
        private int InforDelay = 250;

        /// <summary>
        /// Tested only at the end of each do-while cycle, so setting it false stops polling after
        /// the current cycle, and at least one cycle always runs.
        /// </summary>
        public bool StartBhook = true;

        /// <summary>
        /// 主板温度
        /// </summary>
        public SENSOR sENSORmbTEM = new SENSOR();
        /// <summary>
        /// 主板使用率
        /// </summary>
        public SENSOR sENSORmbUTI = new SENSOR();
        /// <summary>
        /// CPU温度
        /// </summary>
        public SENSOR sENSORcpuTEM = new SENSOR();
        /// <summary>
        /// CPU使用率
        /// </summary>
        public SENSOR sENSORcpuUTI = new SENSOR();
        /// <summary>
        /// CPU时钟
        /// </summary>
        public SENSOR sENSORcpuCLO = new SENSOR();
        /// <summary>
        /// CPU功耗
        /// </summary>
        public SENSOR sENSORcpuPOW = new SENSOR();
        /// <summary>
        /// CPU电压
        /// </summary>
        public SENSOR sENSORcpuVOL = new SENSOR();

        /// <summary>
        /// Unlike sENSORcpuCLO, which holds only index 0, each cycle ReadSensorValues fills Lsensor
        /// with every valid sensor of this class on the CPU device.
        /// </summary>
        public SENSOR2 sENSORcpuCLO2 = new SENSOR2();


        /// <summary>
        /// Filled the same way as sENSORcpuCLO2, but for the class paired with the "V" unit.
        /// </summary>
        public SENSOR2 sENSORcpuVOL2 = new SENSOR2();

        /// <summary>
        /// GPU温度 -多个值
        /// </summary>
        public List<SENSOR> ListSensorGpuTEM = new List<SENSOR>();
        /// <summary>
        /// GPU使用率 -多个值
        /// </summary>
        public List<SENSOR> ListSensorGpuUTI = new List<SENSOR>();
        /// <summary>
        /// GPU时钟 -多个值
        /// </summary>
        public List<SENSOR> ListSensorGpuCLO = new List<SENSOR>();
        /// <summary>
        /// GPU电压 -多个值
        /// </summary>
        public List<SENSOR> ListSensorGpuVOL = new List<SENSOR>();

        /// <summary>
        /// One entry is added per GPU by AddGpuSensors, in sorted device order.
        /// </summary>
        public List<SENSOR2> ListSensorGpuCLO2 = new List<SENSOR2>();

        /// <summary>
        /// 硬盘温度
        /// </summary>
        public List<SENSOR> ListSensorDriveTEM = new List<SENSOR>();
        /// <summary>
        /// 硬盘使用率
        /// </summary>
        public List<SENSOR> ListSensorDriveUTI = new List<SENSOR>();

        /// <summary>
        /// Index-aligned with ListSensorDriveTEM: entry k of each list belongs to the k-th drive in
        /// sorted order.
        /// </summary>
        public List<SENSOR2> ListSensorDriveTEM2 = new List<SENSOR2>();

        public List<SENSOR2> ListSensorDriveUTI2 = new List<SENSOR2>();

        /// <summary>
        /// 内存温度
        /// </summary>
        public List<SENSOR> ListSensorMemoryTEM = new List<SENSOR>();
        /// <summary>
        /// 风扇转速 -多个值
        /// </summary>
        public List<SENSOR> ListSensorFan = new List<SENSOR>();
        /// <summary>
        /// 风扇百分比 -多个值
        /// </summary>
        public List<SENSOR> ListSensorFanPWM = new List<SENSOR>();

        public List<SENSOR> ListSensorFanMax = new List<SENSOR>();
        /// <summary>
        /// At the end of every poll cycle this list is moved into ListSensorFanMax and then
        /// replaced with a new empty list.
        /// </summary>
        public List<SENSOR> GListSensorFanMax = new List<SENSOR>();

        /// <summary>
        /// Does no SDK work; Init must be called before any field holds data.
        /// </summary>
        public CpuidGetSet()
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            // Returns at once. True does not mean the SDK loaded; the result arrives later through
            // hook (-1 on failure, 1 when polling starts).
            Thread thread = new Thread(Thread_CPUIDxInit);
            thread.Start();

            return true;
        }

        public void Start()
        {
            // The init thread normally calls this itself. A second call starts a second polling
            // loop that writes the same fields.
            Thread thread = new Thread(Thread_CPUIDxStart);
            thread.Start();

            // Raised right after the thread starts, before any reading, so sensor values can still
            // be 0 when the handler runs.
            if (hook != null) hook(1);

        }

        /// <summary>
        /// 初始化
        /// </summary>
        private async void Thread_CPUIDxInit()
        {
            int NbDevices;

            bool res = pSDK.CreateInstance();

            string sensorname = "";

            int device_index;
            int sensor_id = 0;
            int iValue = 0;
            float fValue = 0, fMinValue = 0, fMaxValue = 0;

            // Success is judged only by error_code, not by the bool Init returns. The assignment
            // inside the if stores that test in res.
            res = pSDK.Init(APP_PATH, "cpuidsdk.dll", 0x7fffffff, ref error_code, ref extended_error_code);
            if ((res = (error_code == 0)) == false)//不等于0表示失败
            {
                // On failure this builds the message, logs it, reports -1 and returns before
                // polling starts, so every sensor field keeps its empty default.
                CPUID_CSharp_ErrorCode();
                Console.WriteLine("CPUID_CSharp_ErrorCode {0}", error_message);//添加错误因素
                if (hook != null) hook(-1);
                return;
            }
            {
                //获取CPUIDSDK.dll版本
                pSDK.GetDllVersion(ref dll_version);
                //更新温度信息(未调用会0)
                pSDK.RefreshInformation();

                #region 获取硬件注册设备数量以获取设备CLASS
                //此处为获取设备CLASS的第一步获取注册数量
                NbDevices = pSDK.GetNumberOfDevices();

                // Replaced rather than cleared, so a repeated init does not keep devices from an
                // earlier run.
                ListDevice = new List<DEVICE>();

                //处理设备CLASS
                device_index = 0;
                // Builds one DEVICE per SDK index from 0 to NbDevices-1. With zero devices the
                // list stays empty and no descriptor is bound, but polling still starts.
                while (device_index < NbDevices)
                {
                    DEVICE d = new DEVICE();
                    //循环设备数量（0-N）
                    d.deviceIndex = device_index;
                    // A negative class from the SDK would make Convert.ToUInt32 throw
                    // OverflowException on this thread.
                    d.deviceClass = Convert.ToUInt32(pSDK.GetDeviceClass(device_index));//该 DLL 中 GetDeviceClass 函数返回 int 类型，而 os 期望一个 uint 类型参数
                    d.deviceName = pSDK.GetDeviceName(device_index);
                    #region 格式化设备
                    d.ListSensor_T = new List<SENSOR_T>();
                    // Stores, per device, how many sensors each class reports at this moment: 8192
                    // (0x2000) and 12288 (0x3000) are listed in SENSOR_T as temperature and
                    // tachometer. The polling helpers query the counts again instead of using
                    // these.
                    d.ListSensor_T.Add(GetNumberOfSensors(device_index, 8192));
                    d.ListSensor_T.Add(GetNumberOfSensors(device_index, 12288));
                    // 24576 (0x6000) and 28672 (0x7000) are listed in SENSOR_T as throttling and
                    // usage.
                    d.ListSensor_T.Add(GetNumberOfSensors(device_index, 24576));
                    d.ListSensor_T.Add(GetNumberOfSensors(device_index, 28672));
                    ListDevice.Add(d);
                    #endregion

                    device_index++;
                }

                // Groups same-class devices so the loop below can number them. Example: classes 4,
                // 32, 32, 16 at indices 0 to 3 sort to 4(0), 16(3), 32(1), 32(2), giving
                // deviceClassTotal 1, 1, 1, 2.
                var sorted = ListDevice.OrderBy(f => f.deviceClass).ThenBy(f => f.deviceIndex).ToList();

                // Both start at 0. A leading device of class 0 still gets 1, because the counter
                // increments from 0.
                uint lastdeviceClass = 0;
                int lastdeviceClassTotal = 0;
                foreach (var item in sorted)
                {
                    if (lastdeviceClass == item.deviceClass)//同一设备 上一次选中的设备
                    {
                        lastdeviceClassTotal++;
                    }
                    else
                    {
                        lastdeviceClassTotal = 1;
                    }

                    // A 1-based position of the device within its class group.
                    item.deviceClassTotal = lastdeviceClassTotal;
                    lastdeviceClass = item.deviceClass;
                }

                ListDevice = sorted;

                #endregion

                // 用于扫描所有设备存储可用传感器
                foreach (var item in ListDevice)
                {
                    // Case values match the HW_ constants listed on DEVICE, and other classes are
                    // skipped. CPU and mainboard write single fields, so with several such devices
                    // the last one in sorted order wins. GPU, drive and memory devices each append
                    // entries.
                    switch (item.deviceClass)
                    {
                        case 4://cpu
                            SetCpuSensors(item, ref
                                sensor_id,
                                ref sensorname,
                                ref iValue,
                                ref fValue,
                                ref fMinValue,
                                ref fMaxValue);

                            break;
                        case 32://显卡
                            AddGpuSensors(item, ref
                                sensor_id,
                                ref sensorname,
                                ref iValue,
                                ref fValue,
                                ref fMinValue,
                                ref fMaxValue);

                            break;
                        case 1024://主板
                            SetMainboardSensors(item, ref
                                sensor_id,
                                ref sensorname,
                                ref iValue,
                                ref fValue,
                                ref fMinValue,
                                ref fMaxValue);

                            break;
                        case 16://硬盘
                            AddDriveSensors(item, ref
                                sensor_id,
                                ref sensorname,
                                ref iValue,
                                ref fValue,
                                ref fMinValue,
                                ref fMaxValue);

                            break;
                        case 2048://内存
                            AddMemorySensors(item, ref
                                sensor_id,
                                ref sensorname,
                                ref iValue,
                                ref fValue,
                                ref fMinValue,
                                ref fMaxValue);

                            break;
                    }
                }
                // The init thread has no synchronization context, so Start runs on a thread-pool
                // thread after this delay.
                await Task.Delay(10);
                Start();
            }
        }

        /// <summary>
        /// Adds one temperature descriptor (class 8192, index 0) per memory device, using the unit
        /// string current at init.
        /// </summary>
        private void AddMemorySensors(DEVICE item, ref int sensor_id, ref string sensorname, ref int iValue, ref float fValue, ref float fMinValue, ref float fMaxValue)
        {
            SENSOR s = new SENSOR();
            s.deviceIndex = item.deviceIndex;
            s.deviceName = item.deviceName;
            s.sensorClass = 8192;
            s.sensorIndex = 0;
            s.sensorValueUnit = Temperature;

            ListSensorMemoryTEM.Add(s);
        }

        /// <summary>
        /// Adds one temperature and one "%" descriptor per drive to both the SENSOR lists and the
        /// SENSOR2 lists, so all four stay index-aligned with drive order. Only the temperature
        /// descriptors carry deviceName.
        /// </summary>
        private void AddDriveSensors(DEVICE item, ref int sensor_id, ref string sensorname, ref int iValue, ref float fValue, ref float fMinValue, ref float fMaxValue)
        {
            SENSOR s = new SENSOR();
            SENSOR s1 = new SENSOR();
            s.deviceIndex = item.deviceIndex;
            s.deviceName = item.deviceName;
            s.sensorClass = 8192;
            s.sensorIndex = 0;
            s.sensorValueUnit = Temperature;//温度单位

            s1.deviceIndex = item.deviceIndex;
            s1.sensorClass = 0xe000;
            s1.sensorIndex = 0;
            s1.sensorValueUnit = "%";//%使用百分比

            ListSensorDriveTEM.Add(s);
            ListSensorDriveUTI.Add(s1);


            //硬盘传感器
            SENSOR2 s2 = new SENSOR2();
            SENSOR2 s3 = new SENSOR2();
            s2.deviceIndex = item.deviceIndex;
            s2.deviceName = item.deviceName;
            s2.sensorClass = 8192;
            s2.sensorIndex = 0;
            s2.sensorValueUnit = Temperature;//温度单位

            s3.deviceIndex = item.deviceIndex;
            s3.sensorClass = 0xe000;
            s3.sensorIndex = 0;
            s3.sensorValueUnit = "%";//%使用百分比

            ListSensorDriveTEM2.Add(s2);
            ListSensorDriveUTI2.Add(s3);
        }


        /// <summary>
        /// 主板温度与使用率
        /// </summary>
        /// <param name="item"></param>
        /// <param name="sensor_id"></param>
        /// <param name="sensorname"></param>
        /// <param name="iValue"></param>
        /// <param name="fValue"></param>
        /// <param name="fMinValue"></param>
        /// <param name="fMaxValue"></param>
        private void SetMainboardSensors(DEVICE item, ref int sensor_id, ref string sensorname, ref int iValue, ref float fValue, ref float fMinValue, ref float fMaxValue)
        {
            // Besides the mainboard readings, ReadFanSensors takes its device from sENSORmbTEM. If
            // no mainboard device exists, deviceIndex stays 0, so fans are read from device 0.
            sENSORmbTEM.deviceIndex = item.deviceIndex;
            sENSORmbTEM.deviceName = item.deviceName;
            sENSORmbTEM.sensorClass = 8192;
            sENSORmbTEM.sensorIndex = 0;
            sENSORmbTEM.sensorValueUnit = Temperature;//温度单位

            // The usage descriptor gets no deviceName, so only sENSORmbTEM carries the board's
            // name.
            sENSORmbUTI.deviceIndex = item.deviceIndex;
            sENSORmbUTI.sensorClass = 0xe000;
            sENSORmbUTI.sensorIndex = 0;
            sENSORmbUTI.sensorValueUnit = "%";//%使用百分比
        }

        /// <summary>
        /// Adds four index-0 descriptors per GPU (temperature, "%", "MHz", "V") and a SENSOR2 clock
        /// entry. Position k in each GPU list is the k-th GPU in sorted order.
        /// </summary>
        private void AddGpuSensors(DEVICE item, ref int sensor_id, ref string sensorname, ref int iValue, ref float fValue, ref float fMinValue, ref float fMaxValue)
        {
            SENSOR s = new SENSOR();
            SENSOR s1 = new SENSOR();
            SENSOR s2 = new SENSOR();
            SENSOR s3 = new SENSOR();

            s.deviceIndex = item.deviceIndex;
            s.deviceName = item.deviceName;
            s.sensorClass = 8192;
            s.sensorIndex = 0;
            s.sensorValueUnit = Temperature;//温度单位

            s1.deviceIndex = item.deviceIndex;
            s1.sensorClass = 0xe000;
            s1.sensorIndex = 0;
            s1.sensorValueUnit = "%";//%使用百分比

            s2.deviceIndex = item.deviceIndex;
            s2.sensorClass = 0xf000;
            s2.sensorIndex = 0;
            s2.sensorValueUnit = "MHz";//时钟单位

            s3.deviceIndex = item.deviceIndex;
            s3.sensorClass = 0x1000;
            s3.sensorIndex = 0;
            s3.sensorValueUnit = "V";//电压单位

            ListSensorGpuTEM.Add(s);
            ListSensorGpuUTI.Add(s1);
            ListSensorGpuCLO.Add(s2);
            ListSensorGpuVOL.Add(s3);

            SENSOR2 s4 = new SENSOR2();
            s4.deviceIndex = item.deviceIndex;
            s4.sensorClass = 0xf000;
            s4.sensorIndex = 0;
            s4.sensorValueUnit = "MHz";//时钟单位
            ListSensorGpuCLO2.Add(s4);
        }

        /// <summary>
        /// Overwrites the CPU fields in place, so objects that callers already hold see the new
        /// device binding. Only sENSORcpuTEM gets deviceName.
        /// </summary>
        private void SetCpuSensors(DEVICE item, ref int sensor_id, ref string sensorname, ref int iValue, ref float fValue, ref float fMinValue, ref float fMaxValue)
        {
            #region CPU TEM，CPU UTI，CPU CLO--保留
            sENSORcpuTEM.deviceIndex = item.deviceIndex;
            sENSORcpuTEM.deviceName = item.deviceName;
            sENSORcpuTEM.sensorClass = 8192;
            sENSORcpuTEM.sensorIndex = 0;
            sENSORcpuTEM.sensorValueUnit = Temperature;//温度单位


            sENSORcpuUTI.deviceIndex = item.deviceIndex;
            sENSORcpuUTI.sensorClass = 0xe000;
            sENSORcpuUTI.sensorIndex = 0;
            sENSORcpuUTI.sensorValueUnit = "%";//%使用百分比


            sENSORcpuCLO.deviceIndex = item.deviceIndex;
            sENSORcpuCLO.sensorClass = 0xf000;
            sENSORcpuCLO.sensorIndex = 0;
            sENSORcpuCLO.sensorValueUnit = "MHz";//时钟单位
            #endregion

            //CPU功耗
            sENSORcpuPOW.deviceIndex = item.deviceIndex;
            // Paired with the "W" unit; ReadSensor reads only index 0 of this class.
            sENSORcpuPOW.sensorClass = 0x5000;
            sENSORcpuPOW.sensorIndex = 0;
            sENSORcpuPOW.sensorValueUnit = "W";//功耗单位

            //CPU电压
            sENSORcpuVOL.deviceIndex = item.deviceIndex;
            sENSORcpuVOL.sensorClass = 0x1000;
            sENSORcpuVOL.sensorIndex = 0;
            sENSORcpuVOL.sensorValueUnit = "V";//电压单位

            //获取所有时钟
            sENSORcpuCLO2.deviceIndex = item.deviceIndex;
            sENSORcpuCLO2.sensorClass = 0xf000;
            sENSORcpuCLO2.sensorIndex = 0;
            sENSORcpuCLO2.sensorValueUnit = "MHz";//时钟单位

            sENSORcpuVOL2.deviceIndex = item.deviceIndex;
            sENSORcpuVOL2.sensorClass = 0x1000;
            sENSORcpuVOL2.sensorIndex = 0;
            sENSORcpuVOL2.sensorValueUnit = "V";//电压单位
        }

        //初始化获得SensorClass & SensorIndex
        internal static SENSOR_T GetNumberOfSensors(int deviceIndex, int sensorClass)
        {
            // Pairs the class with the count pSDK reports at call time. The count is not refreshed
            // later.
            return new SENSOR_T(sensorClass, pSDK.GetNumberOfSensors(deviceIndex, sensorClass));
        }

        /// <summary>
        /// 获取该传感器类型的所有值
        /// </summary>
        /// <param name="s"></param>
        /// <param name="b"></param>
        private static void ReadSensorValues(SENSOR2 s, ref
             CpuidGetSet.Para b)
        {
            // Counts the sensors again on every call, so the loop follows sensors the SDK adds or
            // drops between cycles.
            int device_index = s.deviceIndex;
            int sensor_class = s.sensorClass;
            int sensor_total = pSDK.GetNumberOfSensors(device_index, sensor_class);

            List<SENSOR> Lsensor = new List<SENSOR>();

            SENSOR model = new SENSOR();
            for (int i = 0; i < sensor_total; i++)
            {
                // A sensor is kept only when the call succeeds and fValue is above
                // -CPUIDSDK.MAX_FLOAT. Failed indices are skipped, so with 3 sensors where index 1
                // fails, Lsensor holds entries with sensorIndex 0 and 2.
                if (pSDK.GetSensorInfos(device_index, i, sensor_class,
                    ref b.sensor_id, ref b.sensorname,
                    ref b.iValue, ref b.fValue, ref b.fMinValue, ref b.fMaxValue)
                    && b.fValue > -CPUIDSDK.MAX_FLOAT)
                {
                    // The parent's Value and sensorName follow index 0 only. If index 0 fails,
                    // they keep the previous cycle's reading, unlike ReadSensor, which zeroes
                    // them.
                    if (i == 0)
                    {
                        s.sensorName = b.sensorname;
                        s.Value = b.fValue;
                    }

                    model = new SENSOR();
                    model.sensorIndex = i;
                    model.sensorName = b.sensorname;
                    model.Value = b.fValue;
                    Lsensor.Add(model);
                }
            }

            // A new list is built and assigned, so a reader holding the previous list keeps an
            // unchanged snapshot.
            s.Lsensor = Lsensor;
        }

        /// <summary>
        /// 根据传进来的传感器对象，获取它当前的值
        /// </summary>
        /// <param name="Ls"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static float ReadFirstSensor(List<SENSOR> Ls, ref CpuidGetSet.Para b)
        {
            // Tries the descriptors in order and updates only the first one that yields a valid
            // value. The return is 0 when the list is empty or all fail, which looks the same as a
            // real 0 reading.
            foreach (var item in Ls)
            {
                int device_index = item.deviceIndex;
                int sensor_class = item.sensorClass;
                int sensor_index = item.sensorIndex;

                if (pSDK.GetSensorInfos
                       (device_index, sensor_index,
                       sensor_class, ref b.sensor_id,
                       ref b.sensorname,
                       ref b.iValue, ref b.fValue,
                       ref b.fMinValue, ref b.fMaxValue)
                    && b.fValue > -CPUIDSDK.MAX_FLOAT)
                {
                    item.Value = b.fValue;
                    item.sensorName = b.sensorname;
                    return b.fValue;
                }
            }

            return 0;
        }

        //获取风扇转速
        /// <summary>
        /// FanMode 0(用于传感器12288获取风扇值)1(用于传感器24576获取风扇占空比)
        /// </summary>
        /// <param name="s"></param>
        /// <param name="FanMode"></param>
        /// <param name="b"></param>
        private static void ReadFanSensors(SENSOR s, int FanMode, ref CpuidGetSet.Para b)
        {
            // Reads the device that the given descriptor names. Mode 0 queries class 12288 and
            // tags results "RPM"; any other mode queries 24576, but only mode 1 stores results,
            // tagged "%".
            int deviceIndex = s.deviceIndex;
            string deviceName = s.deviceName;

            //硬件传感器类型
            int sensorClass = FanMode == 0 ? 12288 : 24576;
            //该传感器有多少个
            int sensor_total = pSDK.GetNumberOfSensors(deviceIndex, sensorClass);

            SENSOR s1 = new SENSOR();
            for (int sensorIndex = 0; sensorIndex < sensor_total; sensorIndex++)
            {
                b.sensor_id = 0;
                b.iValue = 0;
                b.sensorname = "";
                b.fValue = 0;
                b.fMinValue = 0;
                b.fMaxValue = 0;

                // Each valid fan becomes a new SENSOR appended to the Para lists, which the
                // polling loop publishes and replaces once per cycle.
                if (pSDK.GetSensorInfos(deviceIndex, sensorIndex, sensorClass,
                       ref b.sensor_id, ref b.sensorname,
                       ref b.iValue, ref b.fValue, ref b.fMinValue, ref b.fMaxValue)
                    && b.fValue > -CPUIDSDK.MAX_FLOAT)
                {
                    s1 = new SENSOR();
                    s1.deviceIndex = deviceIndex;
                    s1.deviceName = deviceName;
                    s1.sensorClass = sensorClass;
                    s1.sensorIndex = sensorIndex;
                    s1.sensorName = b.sensorname;
                    s1.Value = b.fValue;

                    if (FanMode == 0)
                    {
                        s1.sensorValueUnit = "RPM";
                        b.GetListSensorFan.Add(s1);
                    }

                    if (FanMode == 1)
                    {
                        s1.sensorValueUnit = "%";
                        b.GetListSensorFanPWM.Add(s1);
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the stored index. On failure it resets Value to 0 and sensorName to "", so a
        /// stale reading does not persist, though 0 stays ambiguous.
        /// </summary>
        private static float ReadSensor(SENSOR s, ref CpuidGetSet.Para b)
        {
            int deviceIndex = s.deviceIndex;
            int sensorClass = s.sensorClass;
            int sensorIndex = s.sensorIndex;

            if (pSDK.GetSensorInfos(deviceIndex, sensorIndex, sensorClass,
                       ref b.sensor_id, ref b.sensorname,
                       ref b.iValue, ref b.fValue, ref b.fMinValue, ref b.fMaxValue)
                    && b.fValue > -CPUIDSDK.MAX_FLOAT)
            {
                s.Value = b.fValue;
                s.sensorName = b.sensorname;
                return b.fValue;
            }
            else
            {
                s.Value = 0;
                s.sensorName = "";
                return 0;
            }
        }

        private async void Thread_CPUIDxStart()
        {
            // One Para per polling thread holds the SDK out-values and the fan lists built in this
            // cycle. It is passed by ref so helpers write into this struct rather than into a
            // copy.
            Para b = new Para();
            b.sensor_id = 0;
            b.iValue = 0;
            b.fValue = 0;
            b.fMinValue = 0;
            b.fMaxValue = 0;
            b.sensorname = "";

            b.GetListSensorFan = new List<SENSOR>();
            b.GetListSensorFanPWM = new List<SENSOR>();

            do
            {
                // New values are read only after InforDelay has passed since this refresh.
                pSDK.RefreshInformation();

                await Task.Delay(InforDelay);
                #region 主板
                ReadSensor(sENSORmbTEM, ref b);
                ReadSensor(sENSORmbUTI, ref b);

                //获取风扇
                ReadFanSensors(sENSORmbTEM, 0, ref b);
                // Both fan passes use the mainboard descriptor's device, one for speeds and one
                // for duty percentages.
                ReadFanSensors(sENSORmbTEM, 1, ref b);
                #endregion

                #region  >>>>>  CPU
                ReadSensor(sENSORcpuTEM, ref b);
                ReadSensor(sENSORcpuUTI, ref b);
                ReadSensor(sENSORcpuCLO, ref b);

                ReadSensor(sENSORcpuPOW, ref b);
                ReadSensor(sENSORcpuVOL, ref b);



                // Gathers every CPU clock and voltage sensor into the SENSOR2 Lsensor lists, on
                // top of the single index-0 readings above.
                ReadSensorValues(sENSORcpuCLO2, ref b);

                ReadSensorValues(sENSORcpuVOL2, ref b);
                #endregion

                //风扇
                ListSensorFan = b.GetListSensorFan;
                ListSensorFanPWM = b.GetListSensorFanPWM;
                ListSensorFanMax = GListSensorFanMax;

                b.GetListSensorFan = new List<SENSOR>();
                b.GetListSensorFanPWM = new List<SENSOR>();
                GListSensorFanMax = new List<SENSOR>();

            } while (StartBhook);
        }

        #region 其它参数
        /// <summary>
        /// Translates error_code into error_message; extended_error_code adds detail only for 0x1
        /// and 0x2. Unlisted codes print as hex, e.g. 16 gives "Error code 0x10".
        /// </summary>
        public void CPUID_CSharp_ErrorCode()
        {
            switch ((uint)error_code)
            {
                case 0x1: // Evaluation version (compiled with trial condition)
                    switch ((uint)extended_error_code)
                    {
                        case 1: error_message = "You are running a trial version of the DLL SDK. In order to make it work, please run CPU-Z at the same time."; break;
                        case 2: error_message = "Evaluation version has expired."; break;
                        default: error_message = "Eval version error " + extended_error_code; break;
                    }
                    break;
                case 0x2: // Driver error, extended_error_code gives more detail
                    error_message = "Driver error " + extended_error_code;
                    break;
                case 0x4: // Virtual machine detection
                    error_message = "Virtual machine detected.";
                    break;
                case 0x8: // Mutex locked
                    error_message = "SDK mutex locked.";
                    break;
                default: error_message = "Error code 0x" + error_code.ToString("X"); break;
            }
        }
        #endregion

        public void Close()
        {
            // Does not change StartBhook, so a running poll loop still calls pSDK on its next
            // cycle.
            pSDK.Close();
        }
        #region 核心对象
        /// <summary>
        /// 硬件对象
        /// </summary>
        public class DEVICE
        {
            /// <summary>
            /// 设备索引 始于0
            /// </summary>
            public int deviceIndex { get; set; }
            #region deviceClassTotal
            /// <summary>
            /// deviceClassTotal属性表示同一组的硬件第几个
            /// </summary>
            public int deviceClassTotal { get; set; }
            #endregion
            /// <summary>
            /// HW_CPU = 0x00000004;
            /// HW_GPU = 0x00000020;
            /// HW_MAINBOARD = 0x00000400;
            /// HW_DRIVE = 0x00000010;
            /// HW_MEMORY = 0x00000800;
            /// </summary>
            public uint deviceClass { get; set; }//该 DLL 中 GetDeviceClass 函数返回 int 类型，而 os 期望一个 uint 类型参数
            /// <summary>
            /// 硬件属性名
            /// </summary>
            public string deviceName { get; set; }
            /// <summary>
            /// 当前硬件的传感器SENSOR_T
            /// </summary>
            public List<SENSOR_T> ListSensor_T { get; set; }
        }
        /// <summary>
        /// 设备传感器
        /// </summary>
        public class SENSOR_T
        {
            public SENSOR_T()
            {

            }

            /// <summary>
            /// Built by GetNumberOfSensors: a sensor class with the count reported for it at init.
            /// </summary>
            public SENSOR_T(int sensorClass, int sensorIndexTotal)
            {
                this.sensorClass = sensorClass;
                this.sensorIndexTotal = sensorIndexTotal;
            }

            /// <summary>
            /// 传感器类型 SENSOR_TYPE_TEMPERATURE	0x00002000 //板温度、CPU温度、GPU温度、硬盘温度
            /// SENSOR_TYPE_TACHOMETER	0x00003000 //风扇速度（RPM）
            /// SENSOR_TYPE_THROTTLING	0x00006000///电源（W）、电压（V）、CPU倍频（MHz）
            /// SENTOR_TYPE_USAGE	0x00007000 //CPU使用率
            /// </summary>
            public int sensorClass { get; set; }
            /// <summary>
            /// CPUID_GetNumberOfSensors 函数返回指定硬件设备上每种SENSOR_Type的数目
            /// </summary>
            public int sensorIndexTotal { get; set; }
        }

        /// <summary>
        /// 设备传感器的二级信息对象SENSOR_T
        /// </summary>
        public class SENSOR
        {
            /// <summary>
            /// 设备索引
            /// </summary>
            public int deviceIndex { get; set; }
            /// <summary>
            /// 设备名称
            /// </summary>
            public string deviceName { get; set; }
            /// <summary>
            /// 传感器类型 SENSOR_TYPE_TEMPERATURE	0x00002000 //板温度、CPU温度、GPU温度、硬盘温度
            /// SENSOR_TYPE_TACHOMETER	0x00003000 //风扇速度（RPM）
            /// SENSOR_TYPE_THROTTLING	0x00006000///电源（W）、电压（V）、CPU倍频（MHz）
            /// SENTOR_TYPE_USAGE	0x00007000 //CPU使用率
            /// </summary>
            public int sensorClass { get; set; }
            /// <summary>
            /// sensorIndex值只是传感器的存储索引，并没有实际意义
            /// </summary>
            public int sensorIndex { get; set; }
            /// <summary>
            /// 传感器名称
            /// </summary>
            public string sensorName { get; set; }
            /// <summary>
            /// 传感器数值的单位标识 %|RPM|MHz|V|W|°C|°F
            /// </summary>
            public string sensorValueUnit { get; set; }
            /// <summary>
            /// 当前传感器值
            /// </summary>
            public float Value { get; set; }
        }

        /// <summary>
        /// 用于CPU功耗，CPU电压，CPU时钟 ，GPU时钟， Drive
        /// </summary>
        public class SENSOR2
        {
            /// <summary>
            /// Starts with an empty Lsensor, so readers never see null before the first
            /// ReadSensorValues call.
            /// </summary>
            public SENSOR2()
            {
                Lsensor = new List<SENSOR>();
            }

            /// <summary>
            /// 设备索引
            /// </summary>
            public int deviceIndex { get; set; }
            /// <summary>
            /// 设备名称
            /// </summary>
            public string deviceName { get; set; }
            /// <summary>
            /// 传感器类型 SENSOR_TYPE_TEMPERATURE	0x00002000 //板温度、CPU温度、GPU温度、硬盘温度
            /// SENSOR_TYPE_TACHOMETER	0x00003000 //风扇速度（RPM）
            /// SENSOR_TYPE_THROTTLING	0x00006000///电源（W）、电压（V）、CPU倍频（MHz）
            /// SENTOR_TYPE_USAGE	0x00007000 //CPU使用率
            /// </summary>
            public int sensorClass { get; set; }
            /// <summary>
            /// sensorIndex值只是传感器的存储索引，并没有实际意义
            /// </summary>
            public int sensorIndex { get; set; }
            /// <summary>
            /// 传感器名称
            /// </summary>
            public string sensorName { get; set; }
            /// <summary>
            /// 传感器数值的单位标识 %|RPM|MHz|V|W|°C|°F
            /// </summary>
            public string sensorValueUnit { get; set; }
            /// <summary>
            /// 当前传感器值
            /// </summary>
            public float Value { get; set; }

            /// <summary>
            /// 这个SENSOR的子值
            /// </summary>
            public List<SENSOR> Lsensor { get; set; }
        }

        /// <summary>
        /// A value type reused through every SDK call of one polling thread. Copies share the two
        /// fan lists but not the scalar fields.
        /// </summary>
        private struct Para
        {
            public int sensor_id;
            public string sensorname;
            public int iValue;
            public float fValue;
            public float fMinValue;
            public float fMaxValue;

            /// <summary>
            /// The fan lists for the cycle in progress. They are swapped into the public fields
            /// when the cycle ends.
            /// </summary>
            public List<SENSOR> GetListSensorFan;
            public List<SENSOR> GetListSensorFanPWM;
        }
        #endregion
    }
}
