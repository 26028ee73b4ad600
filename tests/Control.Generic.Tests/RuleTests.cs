using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Control.Generic.Tests
{
    /// <summary>The rules and branches that the jobs rest on.</summary>
    [Collection("device")]
    public class RuleTests
    {
        readonly DeviceFixture _device;

        public RuleTests(DeviceFixture device)
        {
            _device = device;
        }

        [Fact]
        public void ECVersionFallsBackToLegacyRegistersWhenNewSubVersionIsZero()
        {
            var client = _device.Client;
            // Clearing register 0xED makes GetECVersion read "1.04.07" from other registers, while
            // GetECVersionNew still reports 2.05 with "00" as its last part.
            _device.WriteRegister(0xED, 0);
            try
            {
                Assert.Equal("1.04.07", client.GetECVersion());
                Assert.Equal("2.05.00", client.GetECVersionNew());
            }
            finally
            {
                // Restored in finally because FirmwareIdentity expects 2.05.03 from the shared
                // device.
                _device.WriteRegister(0xED, 3);
            }
        }

        [Fact]
        public void BatteryIndexOutsideOneAndTwoGivesZero_SecondBatteryRetriesWithProtocol29()
        {
            var client = _device.Client;
            // Indexes 0 and 3, on either side of the range 1 to 2, give 0 from every battery call
            // rather than an exception.
            foreach (int index in new[] { 0, 3 })
            {
                Assert.Equal(0u, client.GetBatteryFCC(index));
                Assert.Equal(0u, client.GetBatteryInfo(index));
                Assert.Equal(0u, client.GetFCC(index));
                Assert.Equal(0u, client.GetChargeCircle(index));
            }
            Assert.Equal(5100u, client.GetFCC(2));
            Assert.Equal(37u, client.GetChargeCircle(2));
        }

        [Fact]
        public void ScancodePrefixFollowsFlagKind()
        {
            var events = DeviceFixture.Events(_device.Client);
            // An event id other than 2 raises nothing, so the next event is the first scancode.
            _device.Broadcast(0x00, 0xC0, 0x00, 0, 0, 0, 0, 0x01, 0x00, 0x1D, 0x00, 0x01);
            // Kinds 1 to 6 in order: no prefix with bit 7 set, E0 clear, E0 set, E1 clear, E1 set,
            // then no prefix clear; code 0x1D becomes 0x9D when the bit is set.
            var expected = new[] { 0x9D, 0xE01D, 0xE09D, 0xE11D, 0xE19D, 0x1D };
            for (byte kind = 1; kind <= 6; kind++)
            {
                _device.Broadcast(0x00, 0xC0, 0x00, 0, 0, 0, 0, kind, 0x00, 0x1D, 0x00, 0x02);
                var e = DeviceFixture.Next(events);
                Assert.Equal((EventType.Scancode, expected[kind - 1]), (e.Type, e.Event));
            }
        }

        [Fact]
        public void BroadcastCodesMapToEventTypes()
        {
            var events = DeviceFixture.Events(_device.Client);
            // Listed codes map to their own type with Event 0; an unlisted code such as 0x12 gives
            // Normal with the code as Event.
            var codes = new (byte, EventType, int)[] {
                (0xD3, EventType.Stealth, 0), (0xE5, EventType.BrightnessDec, 0),
                (0xE6, EventType.BrightnessInc, 0), (0xFD, EventType.ALS, 0),
                (0xD6, EventType.Dock, 0), (0xD7, EventType.S14AK, 0),
                (0xD8, EventType.X11BK, 0), (0x12, EventType.Normal, 0x12) };
            foreach (var (code, type, value) in codes)
            {
                _device.Broadcast(0x00, 0x40, 0x00, code);
                var e = DeviceFixture.Next(events);
                Assert.Equal((type, value), (e.Type, e.Event));
            }
        }

        [Fact]
        public async Task RepliesReachTheirOwnClient()
        {
            var first = _device.Client;
            // A second client on the same device path, so replies for both clients come from one
            // device.
            var second = new ClientControl();
            // Each client reads a different value, 33 against 2, so a reply delivered to the wrong
            // client fails an assertion; WaitAsync turns a lost reply into a timeout instead of a
            // hang.
            var reads = await Task.WhenAll(
                Task.Run(() => Enumerable.Range(0, 20).Select(_ => first.GetKeypadId()).ToArray()),
                Task.Run(() => Enumerable.Range(0, 20).Select(_ => second.GetLCDType()).ToArray()))
                .WaitAsync(TimeSpan.FromSeconds(20));
            Assert.All(reads[0], id => Assert.Equal(33u, id));
            Assert.All(reads[1], type => Assert.Equal(2u, type));

            // Two requests of one client in flight at once: each waits for its own reply.
            reads = await Task.WhenAll(
                Task.Run(() => Enumerable.Range(0, 20).Select(_ => second.GetKeypadId()).ToArray()),
                Task.Run(() => Enumerable.Range(0, 20).Select(_ => second.GetLCDType()).ToArray()))
                .WaitAsync(TimeSpan.FromSeconds(20));
            Assert.All(reads[0], id => Assert.Equal(33u, id));
            Assert.All(reads[1], type => Assert.Equal(2u, type));
        }

        [Fact]
        public void ProjectNameIsTheWholeVersionWithoutAmpersand()
        {
            string state = Path.GetTempFileName();
            File.WriteAllText(state, "{ \"version\": \"TAB10\" }");
            using (var device = _device.Another(state))
            {
                Assert.Equal("TAB10", device.Client.GetProjectName());
            }
            File.Delete(state);
        }

        [Fact]
        public async Task UnpluggedDeviceFailsRequestsWithoutEndingTheProcess()
        {
            var device = _device.Another();
            var client = device.Client;
            device.Dispose();
            // The pending read fails now; the read loop must end without taking the process down.
            Thread.Sleep(1000);
            await Task.Run(() =>
            {
                // GetKeypadId throws IOException, while GetBatteryFCC gives uint.MaxValue;
                // WaitAsync fails the test if either blocks.
                Assert.Throws<IOException>(() => client.GetKeypadId());
                Assert.Equal(uint.MaxValue, client.GetBatteryFCC(1));
            }).WaitAsync(TimeSpan.FromSeconds(20));
            Assert.Equal(33u, _device.Client.GetKeypadId());
        }

        [Fact]
        public void EventNotifierStartsAgainAfterStopOrAFailedHandler()
        {
            var notifier = new EventNotifier();
            var events = new BlockingCollection<ACPINotifyEventArgs>();
            var failed = new ManualResetEventSlim();
            // The first event throws from the handler; later ones are collected.
            notifier.ThresholdReached += (sender, e) =>
            {
                if (!failed.IsSet)
                {
                    failed.Set();
                    throw new InvalidOperationException();
                }
                events.Add(e);
            };
            notifier.Start();
            _device.Broadcast(0x00, 0x40, 0x00, 0xE6);
            Assert.True(failed.Wait(5000));
            // Gives the notifier time to settle after the failure before Start is called again;
            // the next event must still arrive.
            Thread.Sleep(200);
            notifier.Start();
            _device.Broadcast(0x00, 0x40, 0x00, 0xE5);
            Assert.Equal(EventType.BrightnessDec, DeviceFixture.Next(events).Type);

            notifier.Stop();
            // The pause separates Stop from the next Start, so Start runs after the stop has taken
            // effect.
            Thread.Sleep(700);
            notifier.Start();
            _device.Broadcast(0x00, 0x40, 0x00, 0xE6);
            Assert.Equal(EventType.BrightnessInc, DeviceFixture.Next(events).Type);
            notifier.Stop();
        }
    }
}
