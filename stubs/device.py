#!/usr/bin/env python3
"""Stand-in for the measuring board on the serial line.

Opens a pty and links COM<n> (default COM3) in the working directory to it, so that the
program opens it as its port. Decodes the program's frames, keeps the eight light levels it is
sent, and answers the one-shot image and the spectrum and change-over-time requests with frames
computed from those levels. Logs each command it gets on standard output.

Frames: DLE STX, the body with each DLE doubled, DLE ETX, then the XOR of every byte after
DLE STX up to and including ETX as two uppercase hex characters. Body word 0 is a length, word 1
the command; all words little-endian.
"""
import argparse
import math
import os
import signal
import struct
import sys
import tty

DLE, STX, ETX = 0x10, 0x02, 0x03
WIDTH, HEIGHT = 752, 480


def frame(body):
    stuffed = body.replace(bytes([DLE]), bytes([DLE, DLE])) + bytes([DLE, ETX])
    check = 0
    for b in stuffed:
        check ^= b
    return bytes([DLE, STX]) + stuffed + b'%02X' % check


def words(*values):
    return struct.pack('<%dI' % len(values), *values)


class Board:
    def __init__(self, master):
        self.master = master
        self.levels = [0] * 8

    def send(self, cmd, payload):
        body = words(8 + len(payload), cmd) + payload
        os.write(self.master, frame(body))

    def spectrum(self, channel, selector):
        """500 samples over 480-729.5 nm; the peak follows the channel's light levels:
        L1-L4 light the reference (0x0101), L5-L8 the measured side (0x0102), and 0x0201 is
        their ratio."""
        ref, mes = self.levels[channel - 1], self.levels[channel + 3]
        shape = [math.exp(-((i - 250) / 120.0) ** 2) for i in range(500)]
        if selector == 0x0101:
            return [ref * 10 * s for s in shape]
        if selector == 0x0102:
            return [mes * 10 * s for s in shape]
        return [mes / ref if ref else 0.0] * 500

    def command(self, body):
        w = struct.unpack('<%dI' % (len(body) // 4), body[:len(body) // 4 * 4])
        cmd = w[1]
        if cmd == 0x80000001:
            channel, level = w[2], w[3]
            print('light %d %d' % (channel, level), flush=True)
            if 1 <= channel <= 8:
                self.levels[channel - 1] = level
        elif cmd == 0x80000002:
            print('image', flush=True)
            for row in range(HEIGHT):
                pixels = [self.levels[x * 8 // WIDTH] * row // (HEIGHT - 1) for x in range(WIDTH)]
                self.send(0xC0000002, words(row, *pixels))
        elif cmd == 3:
            selector = w[4]
            print('request %04X' % selector, flush=True)
            if selector == 0x0501:
                values = [self.levels[k % 8] * (k // 8 + 1) / 10.0 for k in range(16)]
                self.send(0x10004, words(0) + struct.pack('<16f', *values))
            elif selector in (0x0101, 0x0102, 0x0201):
                for channel in range(1, 5):
                    self.send(0x10003, words(0, 0, selector, channel)
                              + struct.pack('<500f', *self.spectrum(channel, selector)))
        else:
            print('unknown %08X' % cmd, flush=True)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', default='COM3', help='name of the link in the working directory')
    args = parser.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    link = os.path.abspath(args.port)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print('board on %s (%s)' % (args.port, os.ttyname(slave)), flush=True)

    board = Board(master)
    buf, state, prev = bytearray(), 0, 0
    try:
        while True:
            for b in os.read(master, 4096):
                if state == 0:
                    state = 1 if b == DLE else 0
                elif state == 1:
                    state, buf = (2, bytearray()) if b == STX else (0, buf)
                elif state == 2:
                    if b == DLE:
                        state = 3
                    else:
                        buf.append(b)
                elif state == 3:
                    if b == DLE:
                        buf.append(b)
                        state = 2
                    elif b == ETX:
                        state = 4
                    elif b == STX:
                        buf, state = bytearray(), 2
                    else:
                        state = 0
                elif state == 4:
                    prev, state = b, 5
                else:
                    state = 0
                    if bytes([prev, b]) != frame(bytes(buf))[-2:]:
                        print('bad check', flush=True)
                    elif len(buf) >= 8:
                        board.command(bytes(buf))
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
