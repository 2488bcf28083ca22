#!/usr/bin/env python3
"""Stand-in for the mbed board with the OV7670 camera and the accelerometer.

A TCP server (address and port from the command line, e.g. 127.0.0.1 2000) that prints each
command it gets. "init FMT N" sets the format and the pixel count and answers "OV Init OK";
"snap" sends the 4-byte marker "sRt\\n" on its own, then one frame of a computed colour-bar
pattern in that format; "grab start" sends frames until "grab stop"; "ov_w/ov_s/ov_c" (write,
set bits, clear bits) update the camera's register table and "w_reg" the accelerometer's, which
it prints.
"""
import socket
import sys
import threading
import time

SIZES = {160 * 120: (160, 120), 320 * 240: (320, 240), 640 * 480: (640, 480)}
BARS = [(255, 255, 255), (255, 255, 0), (0, 255, 255), (0, 255, 0),
        (255, 0, 255), (255, 0, 0), (0, 0, 255), (0, 0, 0)]


def pixel_bytes(fmt, rgb):
    r, g, b = rgb
    if fmt == "RGB":
        v = ((r >> 3) << 11) | ((g >> 2) << 5) | (b >> 3)
        return bytes([v >> 8, v & 0xFF])
    y = int(0.299 * r + 0.587 * g + 0.114 * b)
    if fmt == "YUV":
        u = int(128 - 0.169 * r - 0.331 * g + 0.5 * b)
        v = int(128 + 0.5 * r - 0.419 * g - 0.081 * b)
        return bytes([y, min(u, 255), y, min(v, 255)])  # two pixels: Y0 U Y1 V
    return bytes([y])  # BAW and RAW: one byte a pixel


def frame(fmt, width, height):
    """Eight vertical colour bars. No byte is 0x73 ('s'), so no run of the frame reads as a marker."""
    step = 2 if fmt == "YUV" else 1
    row = b"".join(pixel_bytes(fmt, BARS[x * len(BARS) // width]) for x in range(0, width, step))
    return (row * height).replace(b"s", b"r")


class Board:
    def __init__(self, conn):
        self.conn = conn
        self.fmt, self.width, self.height = "RGB", 160, 120
        self.ov_regs, self.acc_regs = {}, {}
        self.grabbing = False
        self.lock = threading.Lock()

    def send_frame(self):
        with self.lock:
            self.conn.sendall(b"sRt\n")
            time.sleep(0.1)  # the marker must arrive as a read of its own
            self.conn.sendall(frame(self.fmt, self.width, self.height))
            time.sleep(0.1)

    def grab(self):
        while self.grabbing:
            self.send_frame()

    def command(self, line):
        print("board <- " + line, flush=True)
        if line.startswith("init "):
            _, self.fmt, count = line.split()
            self.width, self.height = SIZES.get(int(count), (160, 120))
            with self.lock:
                self.conn.sendall(b"OV Init OK\n")
        elif line == "snap":
            self.send_frame()
        elif line == "grab start" and not self.grabbing:
            self.grabbing = True
            threading.Thread(target=self.grab, daemon=True).start()
        elif line == "grab stop":
            self.grabbing = False
        elif line[:4] in ("ov_w", "ov_s", "ov_c") and len(line) == 10:
            reg, val = int(line[4:7]), int(line[7:10])
            old = self.ov_regs.get(reg, 0)
            self.ov_regs[reg] = {"ov_w": val, "ov_s": old | val, "ov_c": old & ~val & 0xFF}[line[:4]]
            print("camera registers: " + str(self.ov_regs), flush=True)
        elif line.startswith("w_reg") and len(line) == 11:
            self.acc_regs[int(line[5:8])] = int(line[8:11])
            print("accelerometer registers: " + str(self.acc_regs), flush=True)

    def serve(self):
        buffer = b""
        while True:
            data = self.conn.recv(4096)
            if not data:
                break
            buffer += data
            while b"\n" in buffer:
                line, buffer = buffer.split(b"\n", 1)
                self.command(line.decode("ascii", "replace").strip())
        self.grabbing = False


def main():
    host, port = sys.argv[1], int(sys.argv[2])
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind((host, port))
    server.listen(1)
    print("board listening on %s:%d" % (host, port), flush=True)
    while True:
        conn, _ = server.accept()
        print("board: host connected", flush=True)
        Board(conn).serve()
        conn.close()
        print("board: host disconnected", flush=True)


if __name__ == "__main__":
    main()
