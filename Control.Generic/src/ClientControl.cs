/*
 * Talks to an embedded controller over a HID stream. Each getter sends a 16-byte request through
 * InOut and blocks until the background read loop delivers a reply carrying this instance's handle
 * and the request's code. Setters send through Out and wait for nothing. AsyncRead keeps one read
 * pending after another: packets carrying the handle wake waiters through readDatas and locker,
 * and packets with 0x40, 0x80 or 0xC0 in the second byte become ACPINotify events. readDatas maps
 * each in-flight code to its reply, with uint.MaxValue meaning not yet answered;
 * AsyncReadArrayData holds the latest multi-byte reply for InOut2.
 */
using System;
using System.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Control.Hid;
using System.Threading;

namespace Control.Generic
{
    public class ClientControl
    {
        #region 定义

        /// <summary>
        /// Method codes placed in bytes 3..6 of a request. EC reads go with report id 0x01 and EC
        /// writes with 0x02; AUX reads go with 0x03 and AUX writes with 0x04.
        /// </summary>
        const uint EC_READ = 0x44524345;
        const uint EC_WRITE = 0x54574345;
        const uint GET_VERSION = 0x52565754;

        const uint AUX_READ = 0x44525841; 
        const uint AUX_WRITE = 0x54575841;
        #endregion

        /// <summary>
        /// Raised on whatever thread runs the read callback, with a null sender, so handlers must
        /// not assume the thread that built this instance.
        /// </summary>
        public event EventHandler<ACPINotifyEventArgs> ACPINotify;

        /// <summary>
        /// Shared by all instances and guarded by _sync. Each constructor advances it and takes the
        /// result as its handle, wrapping from 63 back to 1. Handles therefore stay in 1..63 and
        /// never equal the markers 0x40, 0x80 or 0xC0 that AsyncRead checks next.
        /// </summary>
        static int _counter = 0;
        static object _sync = new object();
        /// <summary>
        /// Guards readDatas, AsyncReadArrayData and _random. AsyncRead pulses it after storing a
        /// reply, and InOut and InOut2 wait on it.
        /// </summary>
        static object locker = new object();
        /// <summary>
        /// Static, so each constructor overwrites it. The thread only issues the first BeginRead
        /// and then ends, because every later read is started from the read callback.
        /// </summary>
        static Thread readThread;

        /// <summary>
        /// Written into byte 1 of every request. AsyncRead treats a packet as a reply for this
        /// instance only when its byte 1 equals this value.
        /// </summary>
        int _handle;
        HidStream _file;
        Random _random;
        /// <summary>
        /// Holds the code most recently issued by InOut or InOut2.
        /// </summary>
        byte _code;

        #region 构造
        public ClientControl()
        {
            lock (_sync)
            {
                // Example: after 63 instances, the next increment gives 64, which is above 63, so
                // the counter resets to 1 and handle 1 is reused.
                if (++_counter > 63)
                {
                    _counter = 1;
                }
                _handle = _counter;
            }

            _file = new HidStream(Global.GetInstancePath(), true);
            // Seeding from a new Guid's hash gives each instance its own sequence of reply codes,
            // even when several are created within the same clock tick.
            _random = new Random(Guid.NewGuid().GetHashCode());

            // Without this first read nothing is ever received, and every InOut call would end in
            // TimeoutException.
            readThread = new Thread(AsyncRead);
            readThread.Start();
        }
        #endregion

        #region 析构
        /// <summary>
        /// Closing the stream here ends the pending read in the background loop; the callback's
        /// EndRead then throws on that thread, which ends the loop.
        /// </summary>
        ~ClientControl()
        {
            _file.Close();
        }
        #endregion

        #region 事件
        private void OnACPINotify(ACPINotifyEventArgs e)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            var handler = ACPINotify;
            if (handler != null)
            {
                handler(null, e);
            }
        }
        #endregion

        #region 驱动
        /// <summary>
        /// InOut and InOut2 never hand out code 0, so a reply to one of these writes matches no
        /// waiter and AsyncRead drops it.
        /// </summary>
        private void Out(byte reportId, uint method, uint argu1, uint argu2)
        {
            Out(reportId, 0x00, method, argu1, argu2);
        }

        private void Out(byte reportId, byte code, uint method, uint argu1, uint argu2)
        {
            byte[] methodBuffer = BitConverter.GetBytes(method);
            byte[] argu1Buffer = BitConverter.GetBytes(argu1);
            byte[] argu2Buffer = BitConverter.GetBytes(argu2);

            // The buffer is 1+1+1+4+4+4+1 = 16 bytes, and the last byte stays 0. BitConverter uses
            // the machine's byte order. Example: SetKeypadBKLight(2) on handle 5 gives 02 05 00,
            // then the four EC_WRITE bytes, then 02 00 31 00 for 0x310002, then zeros.
            byte[] data = new byte[1 + 1 + 1 + 4 + 4 + 4 + 1];
            data[0] = reportId;
            data[1] = Convert.ToByte(_handle);
            data[2] = code;
            data[3] = methodBuffer[0];
            data[4] = methodBuffer[1];
            data[5] = methodBuffer[2];
            data[6] = methodBuffer[3];
            data[7] = argu1Buffer[0];
            data[8] = argu1Buffer[1];
            data[9] = argu1Buffer[2];
            data[10] = argu1Buffer[3];
            data[11] = argu2Buffer[0];
            data[12] = argu2Buffer[1];
            data[13] = argu2Buffer[2];
            data[14] = argu2Buffer[3];
            // Polls CanWrite every 20 ms with no upper limit, so a stream that never becomes
            // writable blocks the caller here.
            while (!_file.CanWrite)
            {
                Thread.Sleep(20);
            }
            _file.Write(data, 0, data.Length);
        }

        /// <summary>
        /// How long InOut and InOut2 wait for their reply, in milliseconds.
        /// </summary>
        const int ReplyTimeout = 1000;
        /// <summary>
        /// Holds 61 bytes, the part of a 64-byte packet after its three header bytes. Only the
        /// latest report 0x08 reply is kept here, and InOut2 copies it out under locker.
        /// </summary>
        byte[] AsyncReadArrayData = new byte[61];
        /// <summary>
        /// 后台负责读取，当读取到的数据属于当前句柄时，程序认为是驱动返回的数据。
        /// </summary>
        private void AsyncRead()
        {
            // A fresh buffer on every call matters: the callback starts the next read before it
            // decodes this packet, so the two reads never share memory.
            byte[] data = new byte[64];
            _file.BeginRead(data, 0, data.Length, (iar) =>
            {
                try
                {
                    _file.EndRead(iar);
                }
                catch (Exception)
                {
                    // The device was removed or the stream closed: the read loop ends here.
                    return;
                }
                // Starting the next read before dispatching keeps a read pending on the stream
                // while this packet is decoded and while handlers run.
                AsyncRead();
                // A packet addressed to this instance's handle is treated as a reply. Byte 2
                // echoes the request code; a reply whose code is no longer in readDatas is
                // dropped. Every waiter is woken and checks its own code.
                if (data[1] == _handle)
                {
                    lock (locker)
                    {
                        // Report 0x08 carries a multi-byte answer such as the version string, and
                        // its code is marked with 0; every other report carries a 32-bit value at
                        // offset 3.
                        if (data[0] == 0x8)
                        {
                            if (readDatas.ContainsKey(data[2]))
                            {
                                // Copies bytes 3..63 of the packet.
                                Array.Copy(data, 3, AsyncReadArrayData, 0, AsyncReadArrayData.Length);
                                // 0 only serves as a value that differs from uint.MaxValue, so the
                                // waiter stops waiting. InOut2 ignores the number and reads
                                // AsyncReadArrayData instead.
                                readDatas[data[2]] = 0;
                            }
                        }
                        else
                        {
                            if (readDatas.ContainsKey(data[2]))
                                readDatas[data[2]] = BitConverter.ToUInt32(data, 3);
                        }
                        // Pulsed even when the code was unknown. Each waiter rechecks its own
                        // entry, so a pulse meant for another waiter only sends it back to
                        // waiting.
                        Monitor.PulseAll(locker);
                    }
                }
                else if (data[1] == 0x40)//broadcast
                {
                    // Known bytes map to named event types. Any other byte is logged and passed on
                    // as Normal, with the byte itself as the value.
                    switch (data[3])
                    {
                        case 0xd3:
                            OnACPINotify(new ACPINotifyEventArgs(EventType.Stealth));
                            break;
                        case 0xE5:
                            OnACPINotify(new ACPINotifyEventArgs(EventType.BrightnessDec));
                            break;
                        case 0xE6:
                            OnACPINotify(new ACPINotifyEventArgs(EventType.BrightnessInc));
                            break;
                        case 0xFD:
                            OnACPINotify(new ACPINotifyEventArgs(EventType.ALS));
                            break;
                        case 0xd6:
                            OnACPINotify(new ACPINotifyEventArgs(EventType.Dock));
                            break;
                        case 0xd7:
                            OnACPINotify(new ACPINotifyEventArgs(EventType.S14AK));
                            break;
                        case 0xd8:
                            OnACPINotify(new ACPINotifyEventArgs(EventType.X11BK));
                            break;
                        default:

                            Console.WriteLine("buffer[3]=" + data[3].ToString("x"));
                            OnACPINotify(new ACPINotifyEventArgs(EventType.Normal, data[3]));
                            break;
                    }
                }
                else if (data[1] == 0x80)
                {
                    // The value byte is passed through unchanged.
                    OnACPINotify(new ACPINotifyEventArgs(EventType.AirMode, data[3]));
                }
                else if (data[1] == 0xC0)
                {
                    // The struct is four UInt32 fields, 16 bytes. Copying from offset 3 fills
                    // KeyCode, Flag, EventId and EventCode from bytes 3..18, in that order.
                    int size = Marshal.SizeOf(typeof(TWHD_EVENT_TYPE));
                    IntPtr ptr = Marshal.AllocHGlobal(size);
                    // Marshal.PtrToStructure reads from unmanaged memory, so the bytes are first
                    // copied into an AllocHGlobal block, which is freed once the struct is built.
                    Marshal.Copy(data, 3, ptr, size);
                    TWHD_EVENT_TYPE eventData = (TWHD_EVENT_TYPE)Marshal.PtrToStructure(ptr, typeof(TWHD_EVENT_TYPE));
                    Marshal.FreeHGlobal(ptr);

                    UInt32 scancode=0;
                    // Only EventId 2 raises an event; packets with any other EventId are read and
                    // dropped.
                    if (eventData.EventId == 0x00000002)
                    {
                        // The low 16 bits of Flag choose a prefix. Any value outside 1..5 leaves
                        // the prefix at 0.
                        switch (eventData.Flag & 0xFFFF)
                        {
                            case 0x1:
                                scancode = 0x80;
                                break;
                            case 0x2:
                                scancode = 0xE000;
                                break;
                            case 0x3:
                                scancode = 0xE080;
                                break;
                            case 0x4:
                                scancode = 0xE100;
                                break;
                            case 0x5:
                                scancode = 0xE180;
                                break;
                        }
                        // The high 16 bits of Flag supply the rest of the scancode. Example: Flag
                        // 0x001E0002 gives prefix 0xE000, high half 0x1E and scancode 0xE01E,
                        // while Flag 0x001E0000 gives 0x1E.
                        scancode = (eventData.Flag >> 16) | scancode;
                        OnACPINotify(new ACPINotifyEventArgs(EventType.Scancode, (int)scancode));
                    }
                }
            }, data);
        }
        /// <summary>
        /// An entry is added before its request is sent and removed by the same InOut or InOut2
        /// call, whether that call succeeds or fails. A code is therefore reused only after it has
        /// been released.
        /// </summary>
        Dictionary<byte, uint> readDatas = new Dictionary<byte, uint>();
        /// <summary>
        /// Sends a request and blocks until its own reply arrives. Throws TimeoutException when no
        /// reply comes within ReplyTimeout, and passes on a failed write; the code is released
        /// either way.
        /// </summary>
        private uint InOut(byte reportId, uint method, uint argu1, uint argu2)
        {
            uint rdata = 0;
            byte code = 0x1;
            // The loop body runs once: success reaches the break and failure rethrows.
            while (true)
            {
                try
                {
                    lock (locker)
                    {
                        // Codes are drawn from 1..254. Next's upper bound is exclusive, so 255 is
                        // never used, and 0 is left to plain Out. Random is not thread-safe, so
                        // every draw is made under locker.
                        code = (byte)_random.Next(1, 255);
                        //找个没有被占用的code
                        while (readDatas.ContainsKey(code))
                        {
                            code = (byte)_random.Next(1, 255);
                        }
                        // Adding the entry before Out runs matters. AsyncRead stores only replies
                        // whose code is already present, so a reply that arrives before this
                        // thread begins waiting is still kept.
                        readDatas.Add(code, uint.MaxValue);
                    }
                    _code = code;
                    // Out runs outside locker, so the read callback can store a reply while this
                    // thread is still writing.
                    Out(reportId, code, method, argu1, argu2);
                    lock (locker)
                    {
                        //读取需要等一个事件唤醒. A wake may be meant for another waiter, so each
                        // waits until its own code has a reply.
                        while (readDatas[code] == uint.MaxValue)
                        {
                            // Monitor.Wait releases locker while it waits, which lets AsyncRead
                            // take it. The 1000 ms limit starts again after every wake.
                            if (!Monitor.Wait(locker, ReplyTimeout))
                            {
                                throw new TimeoutException();
                            }
                        }
                        rdata = readDatas[code];
                        // Once the entry is removed, any further reply with this code is dropped
                        // by AsyncRead until the code is handed out again.
                        readDatas.Remove(code);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    lock (locker)
                    {
                        // Also releases the code after a timeout or a failed write.
                        // Dictionary.Remove just returns false if the entry is already gone.
                        readDatas.Remove(code);
                    }
                    throw;
                }
                break;
            }
            return rdata;
        }

        /// <summary>
        /// Multi-byte variant for report 0x08 replies: it waits as InOut does for its own code,
        /// then copies AsyncReadArrayData.
        /// </summary>
        private byte[] InOut2(byte reportId, uint method, uint argu1, uint argu2)
        {
            // Requests go out as report 0x5, and the answer is expected back as report 0x08, the
            // only kind that fills AsyncReadArrayData. If a different report arrives with this
            // code, the wait still ends and the caller gets whatever the shared buffer held last.
            byte code = 0x1;
            byte[] data = new byte[61];
            while (true)
            {
                try
                {
                    lock (locker)
                    {
                        code = (byte)_random.Next(1, 255);
                        while (readDatas.ContainsKey(code))
                        {
                            code = (byte)_random.Next(1, 255);
                        }
                        readDatas.Add(code, uint.MaxValue);
                    }

                    _code = code;
                    Out(reportId, code, method, argu1, argu2);
                    lock (locker)
                    {
                        //读取需要等一个事件唤醒
                        while (readDatas[code] == uint.MaxValue)
                        {
                            if (!Monitor.Wait(locker, ReplyTimeout))
                            {
                                throw new TimeoutException();
                            }
                        }
                        readDatas.Remove(code);
                        // Copied while locker is still held, so AsyncRead cannot overwrite the
                        // shared buffer mid-copy.
                        Array.Copy(AsyncReadArrayData, 0, data, 0, AsyncReadArrayData.Length);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    lock (locker)
                    {
                        readDatas.Remove(code);
                    }
                    throw;
                }
                break;
            }
            return data;
        }
        #endregion

        #region 设备ID
        /// <summary>
        /// 获取键盘ID
        /// </summary>
        public uint GetKeypadId()
        {
            // EC reads go as report 0x01 with EC_READ in the method field and the register address
            // in argu1. The value returns in bytes 3..6 of the reply.
            return InOut(0x01, EC_READ, ECRam.KeypadID, 0);
        }
        /// <summary>
        /// 获取EC版本
        /// </summary>
        /// <returns>...返回EC版本号字符串</returns>
        public string GetECVersion()
        {
            uint version = InOut(0x01, EC_READ, ECRam.OEMVersionNew, 0);
            uint subVersion = InOut(0x01, EC_READ, ECRam.OEMSubVersionNew, 0);
            // When the new sub-version reads 0, both values are read again from the older register
            // pair.
            if(subVersion==0)
            {
                version = InOut(0x01, EC_READ, ECRam.OEMVersion, 0);
                subVersion = InOut(0x01, EC_READ, ECRam.OEMSubVersion, 0);
            }
            // The top bits of version give the first part and its low 6 bits give the second.
            // Example: version 74 (0x4A) and subVersion 3 give 74>>6 = 1 and 74&0x3F = 10,
            // formatted as " 1.10.03". The {0,2} pads the first part to two characters, and Trim
            // removes that pad to give "1.10.03".
            return string.Format("{0,2}.{1:00}.{2:00}", version >> 6, version & 0x3F, subVersion).Trim();
        }
        /// <summary>
        /// 获取EC版本
        /// </summary>
        /// <returns>...返回EC版本号字符串</returns>
        public string GetECVersionNew()
        {
            uint version = InOut(0x01, EC_READ, ECRam.OEMVersionNew, 0);
            uint subVersion = InOut(0x01, EC_READ, ECRam.OEMSubVersionNew, 0);
            // Uses the same formatting as GetECVersion but has no fallback, so a sub-version of 0
            // prints as "00".
            return string.Format("{0,2}.{1:00}.{2:00}", version >> 6, version & 0x3F, subVersion).Trim();
        }
        /// <summary>
        /// 获取BIOS版本
        /// </summary>
        /// <returns>...返回BIOS版本号字符串</returns>

        public string GetBiosVersion()
        {
            byte[] data = InOut2(0x5, GET_VERSION, 0, 0);
            // Encoding.ASCII turns bytes above 0x7F into '?'. The NUL padding of the 61-byte reply
            // is stripped next.
            var versionString = Encoding.ASCII.GetString(data);
            versionString = new string(versionString.Where(c => c != '\0').ToArray());

            var index = versionString.LastIndexOf('&');
            // With no '&', LastIndexOf returns -1 and Substring(0) keeps the whole string.
            // Example: "AB&1_2" gives "1__2".
            return versionString.Substring(index + 1).Replace("_","__");
        }
        public string GetProjectName()
        {
            byte[] data = InOut2(0x5, GET_VERSION, 0, 0);
            var versionString = Encoding.ASCII.GetString(data);
            versionString = new string(versionString.Where(c => c != '\0').ToArray());
            // The text before the first '&'; with no '&', the whole string is returned.
            versionString = versionString.Split('&')[0];
            return versionString;
        }
        #endregion

        #region EC RAM 读写操作
        /// <summary>
        /// 设备电源1管理寄存器的值
        /// </summary>
        /// <returns>...</returns>
        public uint GetDevicePower1Status()
        {
            return InOut(0x01, EC_READ, ECRam.GetDevices1Status, 0);
        }
        /// <summary>
        /// 设备电源1管理寄存器的值
        /// </summary>
        /// <param name="data">...</param>
        public void SetDevicePower1Status(uint data)
        {
            uint method = data | ECRam.SetDevices1Status;
            // The value is ORed into the bits below the register number, so it must stay under
            // 0x10000 to leave the address intact; data 5 gives 0xF90005. EC writes go as report
            // 0x02, and no reply is awaited.
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// 设备电源2管理寄存器的值
        /// </summary>
        /// <returns>...</returns>
        public uint GetDevicePower2Status()
        {
            return InOut(0x01, EC_READ, ECRam.GetDevices2Status, 0);
        }
        /// <summary>
        /// 设备电源2管理寄存器的值
        /// </summary>
        /// <param name="data">...</param>
        public void SetDevicePower2Status(uint data)
        {
            uint method = data | ECRam.SetDevices2Status;
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// 设备电源3管理寄存器的值
        /// </summary>
        /// <returns>...</returns>
        public uint GetDevicePower3Status()
        {
            return InOut(0x01, EC_READ, ECRam.GetDevices3Status, 0);
        }
        /// <summary>
        /// 设备电源3管理寄存器的值
        /// </summary>
        /// <param name="data">...</param>
        public void SetDevicePower3Status(uint data)
        {
            uint method = data | ECRam.SetDevices3Status;
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// 设备电源状态寄存器的值(R13 无线开关)
        /// </summary>
        public uint GetRFLEDStatus()
        {
            return InOut(0x01, EC_READ, ECRam.SetDevices3Status, 0);
        }

        /// <summary>
        /// 获取当前设备1寄存器的值
        /// </summary>
        /// <returns>...</returns>
        public uint GetCurrentDevice1Status()
        {
            return InOut(0x01, EC_READ, ECRam.AttachedDevice1, 0);
        }
        /// <summary>
        /// 获取当前设备2寄存器的值
        /// </summary>
        /// <returns>...</returns>
        public uint GetCurrentDevice2Status()
        {
            return InOut(0x01, EC_READ, ECRam.AttachedDevice2, 0);
        }
        /// <summary>
        /// 获取当前设备3寄存器的值
        /// </summary>
        /// <returns>...</returns>
        public uint GetCurrentDevice3Status()
        {
            return InOut(0x01, EC_READ, ECRam.AttachedDevice3, 0);
        }

        /// <summary>
        /// 获取键盘背光状态
        /// </summary>
        /// <returns>...</returns>
        public uint GetKeypadBKLight()
        {
            return InOut(0x01, EC_READ, ECRam.KeypadBKLight, 0);
        }
        /// <summary>
        /// 设置键盘背光状态
        /// </summary>
        /// <param name="data">...</param>
        public void SetKeypadBKLight(uint data)
        {
            uint method = data | ECRam.KeypadBKLight;
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// 获取传感器开关状态
        /// </summary>
        /// <returns></returns>
        public uint GetSensorStatus()
        {
            return InOut(0x01, EC_READ, ECRam.SensorStatus, 0);
        }
        /// <summary>
        /// 设置传感器开关状态
        /// </summary>
        /// <param name="data">0/1/2/3</param>
        public void SetSensorStatus(uint data)
        {
            uint method = data | ECRam.SensorStatus;
            Out(0x02, EC_WRITE, method, 0);
        }


        /// <summary>
        /// Active/抛弃档位索引
        /// </summary>
        /// <param name="data"></param>
        public void SetAirMode(uint data)
        {
            // The index goes into bits 8 and up, above a low byte of 9: data 2 gives 0x209. Report
            // 0x06 requests carry the whole value in the method field and always use code 0.
            uint method = (0x9 | (data << 8));
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 激活屏幕顶部浏览器
        /// </summary>
        public void OpenBrowser()
        {
            // Each report 0x06 action sends its own value and then the value 11. The action values
            // share the low byte 0x0B with that 11 and differ only above it: 523 is 0x20B and 1035
            // is 0x40B.
            uint method = 523;
            Out(0x06, method, 0x0, 0x0);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 激活屏幕顶部邮件
        /// </summary>
        public void OpenDefaultMail()
        {
            uint method = 267;
            Out(0x06, method, 0x0, 0x0);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 亮度增加
        /// </summary>
        public void BrightnessIncrement()
        {
            uint method = 1035;
            Out(0x06, method, 0x0, 0x0);

            // Out does not wait for any reply, so this 3 ms sleep is the only gap between the two
            // writes. OpenBrowser and OpenDefaultMail send their two writes back to back.
            Thread.Sleep(3);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 亮度减少
        /// </summary>
        public void BrightnessDecrement()
        {
            uint method = 2059;
            Out(0x06, method, 0x0, 0x0);

            Thread.Sleep(3);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 亮度Auto模式
        /// </summary>
        public void SetALS()
        {
            uint method = 4107;
            Out(0x06, method, 0x0, 0x0);

            Thread.Sleep(3);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 音量静音
        /// </summary>
        public void VolumeMute()
        {
            uint method = 8203;
            Out(0x06, method, 0x0, 0x0);

            Thread.Sleep(3);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 音量增加
        /// </summary>
        public void VolumeIncrement()
        {
            uint method = 16395;
            Out(0x06, method, 0x0, 0x0);

            Thread.Sleep(3);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }
        /// <summary>
        /// 音量减少
        /// </summary>
        public void VolumeDecrement()
        {
            uint method = 32779;
            Out(0x06, method, 0x0, 0x0);

            Thread.Sleep(3);

            method = 11;
            Out(0x06, method, 0x0, 0x0);
        }

        /// <summary>
        /// 获取电池校准值
        /// </summary>
        /// <returns>...</returns>
        public uint GetBatteryCalibration()
        {
            return InOut(0x01, EC_READ, ECRam.BatteryCalibration, 0);
        }
        /// <summary>
        /// 设置电池校准值
        /// </summary>
        /// <param name="data">...</param>
        public void SetBatteryCalibration(uint data)
        {
            uint method = data | ECRam.BatteryCalibration;
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// 获取电池完全充电容量
        /// </summary>
        /// <returns>...</returns>
        public uint GetBatteryFCC(int index)
        {
            // Returns 0 for an index other than 1 or 2. If either read throws, for example with
            // TimeoutException, it returns uint.MaxValue.
            uint data = UInt32.MaxValue;

            if (index != 1 && index != 2)
            {
                return 0;
            }
            try
            {
                if (index == 1)
                {
                    data = InOut(0x01, EC_READ, 0x50000, 0);
                    // The first read is the high byte: high 0x12 and low 0x34 give 0x1234.
                    data <<= 8;
                    data |= InOut(0x01, EC_READ, 0x40000, 0);
                    return data;
                }
                else if (index == 2)
                {
                    data = InOut(0x01, EC_READ, 0x150000, 0);
                    data <<= 8;
                    data |= InOut(0x01, EC_READ, 0x140000, 0);
                    return data;
                }
            }
            catch (Exception)
            {
                data = UInt32.MaxValue;
            }

            return data;
        }
        /// <summary>
        /// 获取电池完全充电容量
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public uint GetFCC(int index, bool isITE8518 = true)
        {
            uint data = UInt32.MaxValue;

            if (index != 1 && index != 2)
            {
                return 0;
            }
            try
            {
                // An SMBus transaction: the address, command and protocol registers are written in
                // that order, then the status register is read. On status 0 the result is read
                // from Data1 (high byte) and Data0 (low byte).
                uint method = ECRam.SMBus_Address | 0x16;
                Out(0x02, EC_WRITE, method, 0);
                method = ECRam.SMBus_Command | 0x10;
                Out(0x02, EC_WRITE, method, 0);

                if (index == 1)
                {
                    method = ECRam.SMBus_Protocol | 0x19;
                    Out(0x02, EC_WRITE, method, 0);
                }
                else if (index == 2)
                {
                    // For index 2, the first try uses 0x39 and the retry uses 0x29.
                    if (isITE8518)
                    {
                        method = ECRam.SMBus_Protocol | 0x39;
                    }
                    else
                    {
                        method = ECRam.SMBus_Protocol | 0x29;
                    }
                    Out(0x02, EC_WRITE, method, 0);
                }

                // A status other than 0 or 7 leaves the result at uint.MaxValue.
                uint status = InOut(0x01, EC_WRITE, ECRam.SMBus_Status, 0);
                if (status == 0)
                {
                    status = InOut(0x01, EC_READ, ECRam.SMBus_Data1, 0);
                    // Example: Data1 0x0F and Data0 0xA0 give 0x0FA0, which is 4000.
                    data = status << 8;
                    status = InOut(0x01, EC_READ, ECRam.SMBus_Data0, 0);
                    data |= status;
                }
                else if (status == 7)
                {
                    if (isITE8518 && index == 2)
                    {
                        // Retries once with isITE8518 false. That call takes the 0x29 branch and
                        // returns 0 on status 7, so the recursion stops there.
                        data = GetFCC(index, false);
                    }
                    else
                    {
                        data = 0;
                    }
                }
            }
            catch (Exception)
            {
                data = UInt32.MaxValue;
            }

            return data;
        }

        public uint GetBatteryInfo(int index)
        {
            uint data = UInt32.MaxValue;

            if (index != 1 && index != 2)
            {
                return 0;
            }
            try
            {
                if (index == 1)
                {
                    // Uses the same high-then-low pairing as GetBatteryFCC. Battery 2's registers
                    // sit 0x10 above battery 1's: 0x13 and 0x12 against 0x03 and 0x02.
                    data = InOut(0x01, EC_READ, 0x30000, 0);
                    data <<= 8;
                    data |= InOut(0x01, EC_READ, 0x20000, 0);
                    return data;
                }
                else if (index == 2)
                {
                    data = InOut(0x01, EC_READ, 0x130000, 0);
                    data <<= 8;
                    data |= InOut(0x01, EC_READ, 0x120000, 0);
                    return data;
                }
            }
            catch (Exception)
            {
                data = UInt32.MaxValue;
            }

            return data;
        }

        public uint GetBatteryAttached()
        {
            return InOut(0x01, EC_READ, 0, 0);
        }

        public uint GetBatteryStatus()
        {
            return InOut(0x01, EC_READ, ECRam.AttachedBattery, 0);
        }
        public uint GetChargeCircle(int index, bool isITE8518 = true)
        {
            uint data = UInt32.MaxValue;

            if (index != 1 && index != 2)
            {
                return 0;
            }

            try
            {
                // Runs the same transaction as GetFCC with command 0x17 instead of 0x10. It has
                // the same single retry for index 2 and the same results on status 0, status 7 and
                // any other status.
                uint method = ECRam.SMBus_Address | 0x16;
                Out(0x02, EC_WRITE, method, 0);
                method = ECRam.SMBus_Command | 0x17;
                Out(0x02, EC_WRITE, method, 0);

                if (index == 1)
                {
                    method = ECRam.SMBus_Protocol | 0x19;
                    Out(0x02, EC_WRITE, method, 0);
                }
                else if (index == 2)
                {
                    if (isITE8518)
                    {
                        method = ECRam.SMBus_Protocol | 0x39;
                    }
                    else
                    {
                        method = ECRam.SMBus_Protocol | 0x29;
                    }
                    Out(0x02, EC_WRITE, method, 0);
                }

                uint status = InOut(0x01, EC_WRITE, ECRam.SMBus_Status, 0);
                if (status == 0)
                {
                    status = InOut(0x01, EC_READ, ECRam.SMBus_Data1, 0);
                    data = status << 8;
                    status = InOut(0x01, EC_READ, ECRam.SMBus_Data0, 0);
                    data |= status;
                }
                else if (status == 7)
                {
                    if (isITE8518 && index == 2)
                    {
                        data = GetChargeCircle(index, false);
                    }
                    else
                    {
                        data = 0;
                    }
                }
            }
            catch (Exception)
            {
                data = UInt32.MaxValue;
            }

            return data;
        }


        /// <summary>
        /// Program kKey1
        /// </summary>
        /// <returns></returns>
        public uint GetProgramKey1()
        {
            return InOut(0x01, EC_READ, ECRam.ProgramKey1, 0);
        }
        /// <summary>
        ///  Program kKey1
        /// </summary>
        /// <param name="data"></param>
        public void SetProgramKey1(uint data)
        {
            uint method = data | ECRam.ProgramKey1;
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// Program Key2
        /// </summary>
        /// <returns></returns>
        public uint GetProgramKey2()
        {
            return InOut(0x01, EC_READ, ECRam.ProgramKey2, 0);
        }
        /// <summary>
        /// Program Key2
        /// </summary>
        /// <param name="data"></param>
        public void SetProgramKey2(uint data)
        {
            uint method = data | ECRam.ProgramKey2;
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// Program Key3
        /// </summary>
        /// <returns></returns>
        public uint GetProgramKey3()
        {
            return InOut(0x01, EC_READ, ECRam.ProgramKey3, 0);
        }
        /// <summary>
        /// Program Key3
        /// </summary>
        /// <param name="data"></param>
        public void SetProgramKey3(uint data)
        {
            uint method = data | ECRam.ProgramKey3;
            Out(0x02, EC_WRITE, method, 0);
        }

        /// <summary>
        /// 获取Program Key 模式
        /// </summary>
        /// <returns></returns>
        public uint GetButtonMode()
        {
            return InOut(0x01, EC_READ, ECRam.ButtonSwitch, 0);
        }
        /// <summary>
        /// 设置Program Key 模式
        /// </summary>
        /// <param name="data"></param>
        public void SetButtonMode(uint data)
        {
            uint method = data | ECRam.ButtonSwitch;
            Out(0x02, EC_WRITE, method, 0);
        }
        /// <summary>
        /// 获取静音模块开关状态
        /// </summary>
        public uint GetStealthModeStatus()
        {
            return InOut(0x01, EC_READ, ECRam.ModeStatus, 0);
        }
        /// <summary>
        /// 获取夜视仪模块开关状态
        /// </summary>
        public uint GetNightVisionStatus()
        {
            // Bit 2 of the mode register, shifted down to 0 or 1. ModeStatus 0x05 gives 1, and
            // 0x03 gives 0.
            return ( InOut(0x01, EC_READ, ECRam.ModeStatus, 0)&0x4 )>>2;
        }

        /// <summary>
        /// 获取R13静音模块开关状态
        /// </summary>
        public uint GetR13StealthModeStatus()
        {
            // AUX reads go as report 0x03 with the item number in argu1. Bit 0 of item 0x5 is
            // returned here; GetR13NightVisionStatus returns bit 1 of the same item.
            return InOut(0x03, AUX_READ, 0x5, 0) & 0x1;
        }
        /// <summary>
        /// 获取R13夜视仪模块开关状态
        /// </summary>
        public uint GetR13NightVisionStatus()
        {
            return (InOut(0x03, AUX_READ, 0x5, 0) & 0x2)>>1;
        }

        /// <summary>
        /// 获取LUX传感器数值
        /// </summary>
        public uint GetCurrentLUX()
        {
            // Two separate reads, low byte then high byte. Low 0x20 and high 0x01 give 0x120,
            // which is 288.
            uint LowByte = InOut(0x01, EC_READ, ECRam.CurrentLUX_Low, 0);
            uint HighByte = InOut(0x01, EC_READ, ECRam.CurrentLUX_High, 0);
            return LowByte | (HighByte << 8);
        }

        /// <summary>
        /// 获取射频开关状态
        /// </summary>
        public uint GetRFSwitchStatus()
        {
            return InOut(0x03, AUX_READ, 0x3, 0);
        }

        private void SetRFSwitchStatus(uint data)
        {
            Out(0x03, 0x41585754, data, 0);
        }
        /// <summary>
        /// 设置射频开关状态
        /// </summary>
        public void SetAntennaSwitch(uint data)
        {
            // Unlike EC writes, AUX writes go as report 0x04 with the item (0x3) in argu1 and the
            // value in argu2, rather than ORed into the method.
            Out(0x4, AUX_WRITE, 0x3, data);
        }
        /// <summary>
        /// 获取LCD类型
        /// </summary>
        /// <returns></returns>
        public uint GetLCDType()
        {
            return InOut(0x03, AUX_READ, 0x4, 0);
        }

        /// <summary>
        /// 获取系统软控制表
        /// </summary>
        public uint GetSoftwareControlStatus()
        {
            return InOut(0x01, EC_READ, ECRam.SoftwareControl, 0);
        }
        /// <summary>
        /// 设置系统软控制表
        /// </summary>
        /// <param name="data">...</param>
        public void SetSoftwareControlStatus(uint data)
        {
            // Uses the same packing as the other EC writes: data 1 gives 0xF00001.
            uint method = data | ECRam.SoftwareControl;
            Out(0x02, EC_WRITE, method, 0);
        }
        #endregion
    }
}
