"""Stand-in for the tablet's embedded controller (EC) behind its HID interface; not the real device.

A FUSE file system: /usr/bin/python3 stubs/hid_device.py MOUNTPOINT STATE.json
  hid    the device: each open is a handle of its own and gets every input report; a read gives one
         64-byte report, or 0 bytes after about half a second without one.
  event  bytes written here go, padded to 64, as one input report to every open handle.
  sent   every output report received so far, one hex line each.
All values come from the state file (ec, aux, version, smbus) or from writes to the device.
"""
import errno
import json
import queue
import stat
import struct
import sys
import threading

from fusepy import FUSE, FuseOSError, Operations

REPORT = 64
SMBUS_PROTOCOL, SMBUS_STATUS, SMBUS_COMMAND, SMBUS_DATA0, SMBUS_DATA1 = 0x80, 0x81, 0x83, 0x84, 0x85


def registers(table):
    return {int(key, 16): value for key, value in table.items()}


class Controller(Operations):
    def __init__(self, state):
        self.ec = registers(state.get("ec", {}))
        self.aux = registers(state.get("aux", {}))
        self.version = state.get("version", "").encode("ascii")
        self.smbus = {int(key, 16): registers(words) for key, words in state.get("smbus", {}).items()}
        self.handles = {}
        self.sent = b""
        self.next_handle = 1
        self.mutex = threading.Lock()

    def broadcast(self, report):
        report = report[:REPORT].ljust(REPORT, b"\0")
        with self.mutex:
            for handle in self.handles.values():
                handle.put(report)

    def reply(self, report_id, handle, code, body):
        self.broadcast(bytes([report_id, handle, code]) + body)

    def output_report(self, data):
        data = data.ljust(15, b"\0")
        report_id, handle, code = data[0], data[1], data[2]
        argu1, argu2 = struct.unpack_from("<II", data, 7)
        register = (argu1 >> 16) & 0xFF
        if report_id == 1:
            self.reply(1, handle, code, struct.pack("<I", self.ec.get(register, 0)))
        elif report_id == 2:
            self.ec[register] = argu1 & 0xFF
            if register == SMBUS_PROTOCOL:
                word = self.smbus.get(argu1 & 0xFF, {}).get(self.ec.get(SMBUS_COMMAND, 0))
                if word is None:
                    self.ec[SMBUS_STATUS] = 7
                else:
                    self.ec[SMBUS_DATA0], self.ec[SMBUS_DATA1] = word & 0xFF, (word >> 8) & 0xFF
                    self.ec[SMBUS_STATUS] = 0
        elif report_id == 3:
            self.reply(3, handle, code, struct.pack("<I", self.aux.get(argu1, 0)))
        elif report_id == 4:
            self.aux[argu1] = argu2
        elif report_id == 5:
            self.reply(8, handle, code, self.version)

    def getattr(self, path, fh=None):
        if path == "/":
            return {"st_mode": stat.S_IFDIR | 0o755, "st_nlink": 2}
        if path in ("/hid", "/event", "/sent"):
            return {"st_mode": stat.S_IFREG | 0o666, "st_nlink": 1, "st_size": 0}
        raise FuseOSError(errno.ENOENT)

    def readdir(self, path, fh):
        return [".", "..", "hid", "event", "sent"]

    def open(self, path, flags):
        with self.mutex:
            fh = self.next_handle
            self.next_handle += 1
            if path == "/hid":
                self.handles[fh] = queue.Queue()
        return fh

    def release(self, path, fh):
        with self.mutex:
            self.handles.pop(fh, None)
        return 0

    def truncate(self, path, length, fh=None):
        return 0

    def read(self, path, size, offset, fh):
        if path == "/sent":
            return self.sent[offset:offset + size]
        if path != "/hid":
            return b""
        try:
            return self.handles[fh].get(timeout=0.5)[:size]
        except (KeyError, queue.Empty):
            return b""

    def write(self, path, data, offset, fh):
        if path == "/event":
            self.broadcast(data)
        elif path == "/hid":
            with self.mutex:
                self.sent += data.hex().encode("ascii") + b"\n"
            self.output_report(data)
        else:
            raise FuseOSError(errno.EACCES)
        return len(data)


if __name__ == "__main__":
    with open(sys.argv[2]) as state_file:
        controller = Controller(json.load(state_file))
    FUSE(controller, sys.argv[1], foreground=True, direct_io=True)
