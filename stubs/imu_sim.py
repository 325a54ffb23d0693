#!/usr/bin/env python3
"""Stand-in for the IMU device: a simulated IMU behind a pseudo-terminal (no real device here).

It answers the program's 3-byte register commands [addr, data, x] on a pty, whose slave end is
linked at --link (the program opens that path as its COM port), and sends burst frames while
sampling. Standard library only. Options let tests reach the program's error paths.
"""
import argparse
import math
import os
import re
import select
import signal
import struct
import sys
import time
import tty

# model name -> (VER high byte, PROD_ID text)
MODELS = {
    "G320": (0x25, "G320PDG0"), "G365PDF0": (0x28, "G365PDF0"), "G370PDG0": (0x29, "G370PDG0"),
    "G354PDCA": (0x30, "G354PDCA"), "G370PDF1": (0x31, "G370PDF1"), "G370PDS0": (0x32, "G370PDS0"),
    "G370PDG0BL01": (0x37, "G370PDG0"), "G354PDC0": (0x38, "G354PDC0"),
    "G364PDG0": (0x44, "G364PDG0"), "G364PRIR": (0x46, "G364PRIR"),
}
# SMPL_CTRL rate command (low nibble of its high byte) -> samples per second
RATES = [2000, 1000, 500, 250, 125, 62.5, 31.25, 15.625, 400, 200, 100, 80, 50, 40, 25, 20]
MSC_BUSY = 0x04 | 0x10 | 0x20   # self-test, calibration, calibration reset
BUSY_SECONDS = 0.5


def text_regs(regs, first, text):
    """Store 8 ASCII characters in 4 registers, the first character of each pair in the low byte."""
    text = text.ljust(8)[:8].encode("ascii")
    for i in range(4):
        regs[first + 2 * i] = (text[2 * i + 1] << 8) | text[2 * i]


class Imu:
    def __init__(self, args, fd, log):
        code, prod = MODELS[args.model]
        if args.code is not None:
            code = int(args.code, 0)
        self.args, self.fd, self.log = args, fd, log
        self.regs = {0: {0x4E: (code << 8) | args.version, 0x04: 0},
                     1: {0x04: 0x0901, 0x06: 0x0004, 0x08: 0x0001, 0x0C: 0x7002, 0x0E: 0x0000,
                         0x72: 0x0100 | args.version}}
        digits = "".join(re.findall(r"\d", os.path.basename(args.link)))
        text_regs(self.regs[1], 0x6A, prod)
        text_regs(self.regs[1], 0x74, args.serial or "SIM" + digits.zfill(5))
        self.window = 0
        self.inbuf = b""
        self.busy_bits, self.busy_until = 0, None   # running MSC_CTRL command
        self.sampling = False

    def send(self, data):
        if self.args.silent or not data:
            return
        try:
            os.write(self.fd, data)
        except BlockingIOError:
            pass    # the program is not reading: drop rather than block

    def feed(self, data):
        self.inbuf += data
        while len(self.inbuf) >= 3:
            frame, self.inbuf = self.inbuf[:3], self.inbuf[3:]
            if self.log:
                self.log.write(" ".join("%02X" % b for b in frame) + "\n")
                self.log.flush()
            self.command(frame[0], frame[1])

    def command(self, addr, data):
        if addr == 0xFE:
            self.window = data
            return
        regs = self.regs.setdefault(self.window, {})
        reg = addr & 0x7E
        if not addr & 0x80:
            value = regs.get(reg, 0)
            self.send(bytes([addr, value >> 8, value & 0xFF, 0x0D]))
            return
        value = regs.get(reg, 0)
        if addr & 1:
            regs[reg] = (value & 0x00FF) | (data << 8)
        else:
            regs[reg] = (value & 0xFF00) | data
        if addr == 0x83 and self.window == 0:       # MODE_CTRL high byte
            if data == 0x01 and not self.sampling:
                self.start()
            elif data == 0x02:
                self.sampling = False
        elif addr == 0x83 and self.window == 1 and data & MSC_BUSY:     # MSC_CTRL high byte
            self.busy_bits = data & MSC_BUSY
            self.busy_until = time.monotonic() + BUSY_SECONDS

    def finish_busy(self):
        """The self-test / calibration is over: clear its bits and report the result in DIAG_STAT."""
        self.regs[1][0x02] &= ~(self.busy_bits << 8)
        diag = self.regs[0].get(0x04, 0)
        if self.busy_bits & 0x04:
            diag = diag | 0x02 if self.args.selftest_ng else diag & ~0x02
        if self.busy_bits & 0x30:
            diag = diag | 0x80 if self.args.cal_ng else diag & ~0x80
        self.regs[0][0x04] = diag
        self.busy_bits, self.busy_until = 0, None

    def start(self):
        self.burst1 = self.regs[1].get(0x0C, 0)
        self.burst2 = self.regs[1].get(0x0E, 0)
        self.period = 1.0 / RATES[(self.regs[1].get(0x04, 0) >> 8) & 0x0F]
        self.count = 0
        self.next_time = time.monotonic() + self.period     # the first sample one period after the start
        self.sampling = True

    def frame(self):
        """One burst frame for the current COUNT, laid out by BURST_CTRL1/2."""
        t = self.count * self.period
        wave = lambda amp, period, phase=0.0: amp * math.sin(2 * math.pi * t / period + phase)
        temp = [2364 + wave(40, 60)]
        gyro = [wave(300, 3 + i, i) for i in range(3)]      # far from 32496 on every axis
        accl = [wave(120, 5), wave(120, 7, 1), 2500 + wave(15, 4)]
        angle = [wave(3000, 8 + 2 * i, i) for i in range(3)]
        half = wave(0.4, 10)    # unit quaternion turning about the (0.48, 0.6, 0.64) axis
        quat = [16384 * f for f in (math.cos(half), *(a * math.sin(half) for a in (0.48, 0.6, 0.64)))]
        body = b""
        for bit, values in ((0x40, temp), (0x20, gyro), (0x10, accl), (0x02, quat), (0x01, angle)):
            if (self.burst1 >> 8) & bit:
                for v in values:
                    if (self.burst2 >> 8) & bit:    # 32-bit: reading << 16 plus a fraction
                        body += struct.pack(">i", int(round(v * 65536)))
                    else:
                        body += struct.pack(">h", int(round(v)))
        if self.burst1 & 0x02:
            body += struct.pack(">H", self.count)
        if self.burst1 & 0x01:
            words = struct.unpack(">%dH" % (len(body) // 2), body)
            body += struct.pack(">H", sum(words) & 0xFFFF)
        return b"\x80" + body + b"\x0D"

    def tick(self):
        now = time.monotonic()
        if self.busy_until is not None and now >= self.busy_until:
            self.finish_busy()
        if not self.sampling:
            return
        if now - self.next_time > 1.0:      # fell far behind (stalled): do not burst to catch up
            self.next_time = now
        out = b""
        while self.next_time <= now:
            if not (self.args.drop and (self.count + 1) % self.args.drop == 0):
                out += self.frame()
            self.count = (self.count + 1) & 0xFFFF
            self.next_time += self.period
        self.send(out)

    def timeout(self):
        times = [t for t in (self.busy_until, self.next_time if self.sampling else None) if t is not None]
        return max(0.0, min(times) - time.monotonic()) if times else None


def main():
    p = argparse.ArgumentParser(description="Stand-in for the IMU device on a pseudo-terminal.")
    p.add_argument("--link", required=True, help="path of the symlink to the port (e.g. run dir/COM1)")
    p.add_argument("--model", default="G370PDF1", choices=sorted(MODELS))
    p.add_argument("--code", help="model code in VER high byte, e.g. 0x77 (overrides --model)")
    p.add_argument("--version", type=int, default=1, help="VER low byte")
    p.add_argument("--serial", help="8-character serial number")
    p.add_argument("--silent", action="store_true", help="never answer")
    p.add_argument("--selftest-ng", action="store_true")
    p.add_argument("--cal-ng", action="store_true")
    p.add_argument("--drop", type=int, default=0, help="skip every N-th burst frame")
    p.add_argument("--log", help="append each received command frame as hex")
    args = p.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    name = os.ttyname(slave)    # slave stays open for life, so the master never sees EIO
    if os.path.lexists(args.link):
        os.unlink(args.link)
    os.symlink(name, args.link)

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    log = open(args.log, "a") if args.log else None
    imu = Imu(args, master, log)
    print("ready", flush=True)
    try:
        while True:
            readable, _, _ = select.select([master], [], [], imu.timeout())
            if readable:
                try:
                    imu.feed(os.read(master, 4096))
                except BlockingIOError:
                    pass
            imu.tick()
    finally:
        if os.path.islink(args.link) and os.readlink(args.link) == name:
            os.unlink(args.link)


if __name__ == "__main__":
    sys.exit(main())
