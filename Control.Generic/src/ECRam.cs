/*
 * Register addresses for the embedded controller, each with the register number in bits 16..23 and
 * zeros below. Reads pass the address as argu1. Writes OR the new value into the low bits and send
 * the sum, so 0x310000 with value 2 becomes 0x310002. The SMBus group serves the multi-step
 * transactions in GetFCC and GetChargeCircle.
 */
namespace Control.Generic
{
    internal static class ECRam
    {
        #region ECRAM
        public const uint KeypadBKLight = 0x310000; //键盘背光状态
        public const uint AmbientTemperature = 0x480000; //环境温度
        public const uint SensorStatus = 0x520000; //传感器状态
        public const uint CurrentLUX_Low = 0x740000;//LUX_READ_LBYTE
        public const uint CurrentLUX_High = 0x750000;//LUX_READ_HBYTE
        public const uint AutoPowerOff = 0x770000; //自动关机值
        public const uint AutoPowerOn = 0x780000; //自动开机值
        public const uint AutoPowerOffCount = 0x7A0000; //自动关机计数
        public const uint KeypadID = 0x7C0000; //键盘码
        public const uint AttachedBattery = 0xA90000; //附加电池
        public const uint BatteryCalibration = 0xAE0000; //电池校准
        public const uint ProximitySensor = 0xB00000; //接近传感器状态
        public const uint NightVisionStatus = 0xC20000; //当前设备状态
        public const uint OEMVersion = 0xD20000; //OEM版本
        public const uint OEMSubVersion = 0xD30000; //OEM子版本
        /// <summary>
        /// GetECVersion reads this pair first and falls back to the pair at 0xD2 and 0xD3 when the
        /// sub-version is 0.
        /// </summary>
        public const uint OEMVersionNew = 0xEC0000; //OEM版本
        public const uint OEMSubVersionNew = 0xED0000; //OEM子版本
        public const uint ProximitySensorTimer = 0xD40000; //接近传感器计时器
        public const uint RotationStatus = 0xD50000; //旋转状态
        public const uint ButtonSwitch = 0xE00000; //Programmable Button's Function Mode
        public const uint ProgramKey1 = 0xE10000; //键值1
        public const uint ProgramKey2 = 0xE20000; //键值2
        public const uint ProgramKey3 = 0xE30000; //键值3
        public const uint ModeStatus = 0xEF0000; //模式状态寄存器
        public const uint SoftwareControl = 0xF00000; //系统软控制表
        public const uint AttachedDevice1 = 0xF10000;//附加设备1
        public const uint AttachedDevice2 = 0xF20000;//附加设备2
        public const uint AttachedDevice3 = 0xF30000;//附加设备3
        public const uint AttachedDevice4 = 0xF40000;//附加设备4
        public const uint GetDevices1Status = 0xF50000; //获得设备电源1状态
        public const uint GetDevices2Status = 0xF60000; //获得设备电源2状态
        public const uint GetDevices3Status = 0xF70000; //获得设备电源3状态
        public const uint GetDevices4Status = 0xF80000; //获得设备电源4状态
        public const uint SetDevices1Status = 0xF90000; //设置设备电源1状态
        public const uint SetDevices2Status = 0xFA0000; //设置设备电源2状态
        public const uint SetDevices3Status = 0xFB0000; //设置设备电源3状态
        public const uint SetDevices4Status = 0xFC0000; //设置设备电源4状态
        #endregion

        #region SMBUS
        /// <summary>
        /// For an SMBus transaction, protocol, address and command are written, then status and the
        /// two data bytes are read. Data1 is the high byte and Data0 the low byte.
        /// </summary>
        public const uint SMBus_Protocol = 0x800000;
        public const uint SMBus_Status = 0x810000;
        public const uint SMBus_Address = 0x820000;
        public const uint SMBus_Command = 0x830000;
        public const uint SMBus_Data0 = 0x840000;
        public const uint SMBus_Data1 = 0x850000;
        #endregion
    }
}
