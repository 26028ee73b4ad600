/*
 * Shared pieces for ClientControl and EventNotifier: the device path lookup, the kinds of events
 * they raise, and the event argument type.
 */
using System;

namespace Control.Generic
{
    public static class Global
    {
        /// <summary>
        /// The controller's HID device path, from the setting CONTROL_HID_PATH.
        /// </summary>
        public static string GetInstancePath()
        {
            // Environment.GetEnvironmentVariable returns null when the variable is unset.
            return Environment.GetEnvironmentVariable("CONTROL_HID_PATH");
        }
    }

    public enum EventType
    {
        AirMode,
        Scancode,
        BrightnessDec,
        BrightnessInc,
        ALS,
        Normal,
        Stealth,
        NightVision,
        Dock,
        S14AK,
        X11BK,
    }

    public class ACPINotifyEventArgs : EventArgs
    {
        public EventType Type { get; set; }
        /// <summary>
        /// Holds the raw event byte or the built scancode. The one-argument constructor sets it to
        /// 0.
        /// </summary>
        public int Event { get; set; }
        public ACPINotifyEventArgs(EventType type)
        {
            this.Type = type;
            this.Event = 0;
        }
        public ACPINotifyEventArgs(EventType type, int value)
        {
            this.Type = type;
            this.Event = value;
        }
    }
}
