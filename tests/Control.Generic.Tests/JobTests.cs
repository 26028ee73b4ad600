using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Xunit;

namespace Control.Generic.Tests
{
    /// <summary>One test a job of Control.Generic, run through the stand-in device.</summary>
    [Collection("device")]
    public class JobTests
    {
        readonly DeviceFixture _device;

        /// <summary>
        /// xUnit passes the collection's single fixture, already mounted, to each test class
        /// instance.
        /// </summary>
        public JobTests(DeviceFixture device)
        {
            _device = device;
        }

        [Fact]
        public void FirmwareIdentity()
        {
            var client = _device.Client;
            Assert.Equal(33u, client.GetKeypadId());
            Assert.Equal("2.05.03", client.GetECVersion());
            // With the sample state both version calls agree; RuleTests makes them differ by
            // clearing register 0xED.
            Assert.Equal("2.05.03", client.GetECVersionNew());
            Assert.Equal("TAB10__V1.07", client.GetBiosVersion());
            Assert.Equal("TAB10", client.GetProjectName());
        }

        [Fact]
        public void DevicePower()
        {
            var client = _device.Client;
            client.SetDevicePower1Status(5);
            client.SetDevicePower2Status(6);
            client.SetDevicePower3Status(2);
            // The last three logged reports belong to these setters, and only the first two are
            // compared. A register write is report 2 with method 0x54574345 and argument register
            // << 16 | value, so 0xF90005 sets 0xF9 to 5.
            Assert.Equal(new[] { DeviceFixture.Report(2, 0x54574345, 0xF90005, 0),
                DeviceFixture.Report(2, 0x54574345, 0xFA0006, 0) },
                _device.Sent().TakeLast(3).Take(2));
            Assert.Equal(2u, client.GetRFLEDStatus());
            Assert.Equal(new uint[] { 7, 3, 1 }, new[] { client.GetDevicePower1Status(),
                client.GetDevicePower2Status(), client.GetDevicePower3Status() });
            Assert.Equal(new uint[] { 1, 0, 1 }, new[] { client.GetCurrentDevice1Status(),
                client.GetCurrentDevice2Status(), client.GetCurrentDevice3Status() });
        }

        [Fact]
        public void SettingRegisters()
        {
            var client = _device.Client;
            client.SetKeypadBKLight(3);
            client.SetSensorStatus(2);
            client.SetBatteryCalibration(1);
            client.SetProgramKey1(0x3B);
            client.SetProgramKey2(0x3C);
            client.SetProgramKey3(0x3D);
            client.SetButtonMode(1);
            client.SetSoftwareControlStatus(0x81);
            Assert.Equal(new uint[] { 3, 2, 1, 0x3B, 0x3C, 0x3D, 1, 0x81 }, new[] {
                client.GetKeypadBKLight(), client.GetSensorStatus(), client.GetBatteryCalibration(),
                client.GetProgramKey1(), client.GetProgramKey2(), client.GetProgramKey3(),
                client.GetButtonMode(), client.GetSoftwareControlStatus() });
        }

        [Fact]
        public void HotkeyCommands()
        {
            var client = _device.Client;
            // The sent log grows across the whole run, so only reports after this count are
            // compared.
            int before = _device.Sent().Length;
            client.SetAirMode(2);
            client.OpenBrowser();
            client.OpenDefaultMail();
            client.BrightnessIncrement();
            client.BrightnessDecrement();
            client.SetALS();
            client.VolumeMute();
            client.VolumeIncrement();
            client.VolumeDecrement();
            // SetAirMode(2) sends one report with method 0x209, that is 2 << 8 | 9. Each later
            // command sends two: its own code, a single bit above the low byte plus 11
            // (OpenBrowser 0x200 | 11 = 523), then a bare 11, giving 17 reports, all report 6 with
            // zero arguments.
            var expected = new uint[] { 0x209, 523, 11, 267, 11, 1035, 11, 2059, 11, 4107, 11,
                8203, 11, 16395, 11, 32779, 11 }.Select(m => DeviceFixture.Report(6, m, 0, 0));
            Assert.Equal(expected, _device.Sent().Skip(before));
        }

        [Fact]
        public void Battery()
        {
            var client = _device.Client;
            Assert.Equal(new uint[] { 0x1234, 0x0E10 }, new[] { client.GetBatteryFCC(1), client.GetBatteryFCC(2) });
            Assert.Equal(new uint[] { 0x1150, 0x104B }, new[] { client.GetBatteryInfo(1), client.GetBatteryInfo(2) });
            Assert.Equal(1u, client.GetBatteryAttached());
            Assert.Equal(3u, client.GetBatteryStatus());
            Assert.Equal(5200u, client.GetFCC(1));
            Assert.Equal(42u, client.GetChargeCircle(1));
        }

        [Fact]
        public void Status()
        {
            var client = _device.Client;
            Assert.Equal(4u, client.GetStealthModeStatus());
            Assert.Equal(1u, client.GetNightVisionStatus());
            Assert.Equal(0u, client.GetR13StealthModeStatus());
            Assert.Equal(1u, client.GetR13NightVisionStatus());
            Assert.Equal(288u, client.GetCurrentLUX());
            Assert.Equal(2u, client.GetLCDType());
            Assert.Equal(1u, client.GetRFSwitchStatus());
            client.SetAntennaSwitch(0);
            Assert.Equal(0u, client.GetRFSwitchStatus());
        }

        [Fact]
        public void ACPINotify()
        {
            // Each call adds a new handler to the shared client; earlier tests' handlers stay
            // attached but fill their own collections.
            var events = DeviceFixture.Events(_device.Client);
            // Byte 1 selects the kind of event: 0x40 carries a code in byte 3, where 0xE6 maps to
            // BrightnessInc.
            _device.Broadcast(0x00, 0x40, 0x00, 0xE6);
            Assert.Equal(EventType.BrightnessInc, DeviceFixture.Next(events).Type);
            // 0x80 is an air mode change whose value, byte 3, becomes Event.
            _device.Broadcast(0x00, 0x80, 0x00, 0x02);
            var airMode = DeviceFixture.Next(events);
            Assert.Equal((EventType.AirMode, 2), (airMode.Type, airMode.Event));
            // 0xC0 is a scancode: flag kind in byte 7, code in byte 9 and event id in byte 11,
            // which must be 2. Kind 3 with code 0x1D gives 0xE09D.
            _device.Broadcast(0x00, 0xC0, 0x00, 0, 0, 0, 0, 0x03, 0x00, 0x1D, 0x00, 0x02);
            var scancode = DeviceFixture.Next(events);
            Assert.Equal((EventType.Scancode, 0xE09D), (scancode.Type, scancode.Event));
        }

        [Fact]
        public void EventNotifierStartStop()
        {
            var notifier = new EventNotifier();
            var events = new BlockingCollection<ACPINotifyEventArgs>();
            notifier.ThresholdReached += (sender, e) => events.Add(e);
            notifier.Start();
            _device.Broadcast(0x00, 0x40, 0x00, 0xE6);
            Assert.Equal(EventType.BrightnessInc, DeviceFixture.Next(events).Type);
            _device.Broadcast(0x00, 0x80, 0x00, 0x01);
            var airMode = DeviceFixture.Next(events);
            Assert.Equal((EventType.AirMode, 1), (airMode.Type, airMode.Event));

            notifier.Stop();
            // The pause lets the notifier's loop end before the next broadcast, which must then
            // raise nothing within a second.
            Thread.Sleep(400);
            _device.Broadcast(0x00, 0x40, 0x00, 0xE5);
            Assert.False(events.TryTake(out _, 1000));
        }
    }
}
