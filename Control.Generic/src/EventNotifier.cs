/*
 * Watches the HID stream for unsolicited event packets and raises ThresholdReached for them,
 * without ever sending a request. Start runs Incoming on a task. Incoming keeps one read pending
 * at a time and polls it every 200 ms, so a cancel from Stop is noticed. It then decodes the
 * packet's second and fourth bytes much as ClientControl's read loop does.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Control.Hid;

namespace Control.Generic
{
    /// <summary>
    /// Listens for broadcast and air-mode events on its own stream without sending requests. Each
    /// Start, after Stop or after the loop ended on an error, runs a new loop with a new token
    /// source.
    /// </summary>
    public class EventNotifier
    {
        public event EventHandler<ACPINotifyEventArgs> ThresholdReached;

        HidStream _file;
        /// <summary>
        /// Replaced on every Start. Incoming reads its token once when it begins, so cancelling the
        /// old source still ends the old loop after a new source exists.
        /// </summary>
        CancellationTokenSource _source;
        /// <summary>
        /// Cleared by Stop, or by Incoming when it catches an exception, so that Start can launch a
        /// new loop.
        /// </summary>
        bool _started;

        public EventNotifier()
        {
            _file = new HidStream(Global.GetInstancePath(), true);
            _source = new CancellationTokenSource();
            _started = false;
        }

        ~EventNotifier()
        {
            // Cancels the loop before the stream is closed.
            Stop();
            _file.Close();
        }

        private void OnThresholdReached(ACPINotifyEventArgs e)
        {
            var handler = ThresholdReached;
            if (handler != null)
            {
                handler(null, e);
            }
        }

        private void Incoming()
        {
            try
            {
                var token = _source.Token;
                byte[] data = new byte[64];

                while (!token.IsCancellationRequested)
                {
                    var iar = _file.BeginRead(data, 0, data.Length, null, null);

                    while (!token.IsCancellationRequested)
                    {
                        // Waiting 200 ms at a time lets a cancel end the loop within about that
                        // long, even when no packet arrives. The pending read is then left
                        // unfinished.
                        if (iar.AsyncWaitHandle.WaitOne(200))
                        {
                            // A read of 0 bytes or fewer skips decoding, and the outer loop starts
                            // a new read.
                            if (_file.EndRead(iar) <= 0)
                            {
                                break;
                            }

                            // These are bit tests, not equality checks. Any second byte with bit 6
                            // set, 0xC0 included, counts as a broadcast and takes precedence over
                            // bit 7. Reply packets, whose handles are 1..63, have neither bit set.
                            if ((data[1] & 0x40) != 0)
                            {
                                switch (data[3])
                                {
                                    case 0xD3:
                                        OnThresholdReached(new ACPINotifyEventArgs(EventType.Stealth));
                                        break;
                                    case 0xD6:
                                        OnThresholdReached(new ACPINotifyEventArgs(EventType.Dock));
                                        break;
                                    case 0xD7:
                                        OnThresholdReached(new ACPINotifyEventArgs(EventType.S14AK));
                                        break;
                                    case 0xE5:
                                        OnThresholdReached(new ACPINotifyEventArgs(EventType.BrightnessDec));
                                        break;
                                    case 0xE6:
                                        OnThresholdReached(new ACPINotifyEventArgs(EventType.BrightnessInc));
                                        break;
                                    case 0xFD:
                                        OnThresholdReached(new ACPINotifyEventArgs(EventType.ALS));
                                        break;
                                    default:
                                        OnThresholdReached(new ACPINotifyEventArgs(EventType.Normal, data[3]));
                                        break;
                                }
                            }
                            else if ((data[1] & 0x80) != 0)
                            {
                                OnThresholdReached(new ACPINotifyEventArgs(EventType.AirMode, data[3]));
                            }
                            // One completed read ends the inner loop, and the outer loop reads the
                            // next packet into the same buffer.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // Any exception, including one thrown by a handler, ends the loop.
                _started = false;
            }
        }
        public void Start()
        {
            if (!_started)
            {
                _source = new CancellationTokenSource();
                var task = new Task(() => Incoming());
                task.Start();
                _started = true;
            }
        }

        public void Stop()
        {
            if (_started)
            {
                _source.Cancel();
                _started = false;
            }
        }
    }
}
