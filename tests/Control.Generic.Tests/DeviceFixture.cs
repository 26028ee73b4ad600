using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Control.Generic;
using Xunit;

namespace Control.Generic.Tests
{
    /// <summary>
    /// Mounts the stand-in controller (stubs/hid_device.py) with its sample state once for the
    /// whole run and points CONTROL_HID_PATH at it.
    /// </summary>
    public sealed class DeviceFixture : IDisposable
    {
        [DllImport("libc", SetLastError = true)]
        static extern int kill(int pid, int signal);

        readonly string _directory;
        readonly Process _device;
        public readonly string MountPoint;
        /// <summary>The run's client, opened once as a program opens it.</summary>
        public readonly ClientControl Client;

        public DeviceFixture() : this(null)
        {
        }

        /// <summary>Mounts a stand-in on the given state file, or on the sample state.</summary>
        DeviceFixture(string state)
        {
            // Each open ClientControl or EventNotifier keeps a pool thread blocked in a device read,
            // and the run has several open at once beside the threads that wait for replies.
            ThreadPool.SetMinThreads(16, 16);
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "hid_device.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            _directory = Directory.CreateTempSubdirectory("hid-").FullName;
            MountPoint = Path.Combine(_directory, "mnt");
            Directory.CreateDirectory(MountPoint);

            string stubs = Path.Combine(root, "stubs");
            _device = Process.Start("/usr/bin/python3", new[] {
                Path.Combine(stubs, "hid_device.py"), MountPoint, state ?? Path.Combine(stubs, "ec_state.json") });
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(MountPoint, "hid")); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(Path.Combine(MountPoint, "hid")), "stand-in device did not mount");
            Environment.SetEnvironmentVariable("CONTROL_HID_PATH", Path.Combine(MountPoint, "hid"));
            Client = new ClientControl();
        }

        public void Dispose()
        {
            kill(_device.Id, 15);
            if (!_device.WaitForExit(10000))
            {
                _device.Kill();
                _device.WaitForExit();
            }
            if (File.ReadAllText("/proc/mounts").Contains(MountPoint))
            {
                Process.Start("fusermount", new[] { "-u", "-z", MountPoint }).WaitForExit();
            }
            Directory.Delete(_directory, true);
        }

        /// <summary>
        /// Mounts a second stand-in whose Client is opened on it, while CONTROL_HID_PATH keeps
        /// pointing at this one.
        /// </summary>
        public DeviceFixture Another(string state = null)
        {
            var other = new DeviceFixture(state);
            Environment.SetEnvironmentVariable("CONTROL_HID_PATH", Path.Combine(MountPoint, "hid"));
            return other;
        }

        /// <summary>
        /// Sets an EC RAM register the way the controller's own clients do: a report-2 write.
        /// </summary>
        public void WriteRegister(byte register, byte value)
        {
            var report = new byte[16];
            report[0] = 0x02;
            BitConverter.GetBytes(0x54574345u).CopyTo(report, 3);
            BitConverter.GetBytes(((uint)register << 16) | value).CopyTo(report, 7);
            using (var device = new FileStream(Path.Combine(MountPoint, "hid"), FileMode.Open,
                FileAccess.ReadWrite, FileShare.ReadWrite, 0))
            {
                device.Write(report, 0, report.Length);
            }
        }

        /// <summary>Makes the controller broadcast one input report.</summary>
        public void Broadcast(params byte[] report)
        {
            File.WriteAllBytes(Path.Combine(MountPoint, "event"), report);
        }

        /// <summary>Output reports received so far, as hex with the handle and code left out.</summary>
        public string[] Sent()
        {
            return File.ReadAllLines(Path.Combine(MountPoint, "sent")).Select(l => l.Remove(2, 4)).ToArray();
        }

        public static string Report(byte reportId, uint method, uint argu1, uint argu2)
        {
            return (reportId.ToString("x2") + Convert.ToHexString(BitConverter.GetBytes(method))
                + Convert.ToHexString(BitConverter.GetBytes(argu1))
                + Convert.ToHexString(BitConverter.GetBytes(argu2)) + "00").ToLowerInvariant();
        }

        public static BlockingCollection<ACPINotifyEventArgs> Events(ClientControl client)
        {
            var events = new BlockingCollection<ACPINotifyEventArgs>();
            client.ACPINotify += (sender, e) => events.Add(e);
            return events;
        }

        public static ACPINotifyEventArgs Next(BlockingCollection<ACPINotifyEventArgs> events)
        {
            Assert.True(events.TryTake(out var e, 5000), "no event");
            return e;
        }
    }

    [CollectionDefinition("device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }
}
