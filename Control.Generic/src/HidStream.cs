using System.IO;

namespace Control.Hid
{
    /// <summary>
    /// The controller's HID device opened as a file. Unbuffered, so each Write is one output
    /// report and each read returns one input report.
    /// </summary>
    public class HidStream : FileStream
    {
        public HidStream(string path, bool isAsync)
            : base(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 0, isAsync)
        {
        }
    }
}
