#!/usr/bin/env python3
"""Device stand-ins for running the program without its serial hardware (tests, CI, development).

Each stand-in is a small simulator on a pseudo-terminal whose slave is symlinked at a fixed
path, so the program opens e.g. "/tmp/eme/emefun" as its serial port (type it in the port box
or put it in init.txt). It keeps state, moves toward targets over time and answers from that
state. Mono needs LD_PRELOAD=stubs/serial/bin/libmodemshim.so (see stubs/serial/modemshim.c)
for the modem lines (CTS, RTS...), which this file drives through the pty's struct winsize.

  python3 sim.py emefun    EME_FUN / EME_FUN_PWM pulse-counter antenna controller
  python3 sim.py spid      SPID BIG-RAS / Rot2Prog rotator controller
  python3 sim.py ft817     Yaesu FT-817/857 CAT (5-byte frames)
  python3 sim.py ts2000    Kenwood TS-2000 CAT (";"-terminated text)
  python3 sim.py pcr1000   Icom PCR1000 receiver
  python3 sim.py gps       NMEA GPS receiver

Usually started all at once by stubs/devices/start.sh. Port path: $EME_SIM_DIR/<device>
(default /tmp/eme); everything received and sent is appended to $EME_SIM_DIR/<device>.log as
"HH:MM:SS.mmm RX|TX data" lines (text shown with \\r \\n \\xNN escapes, binary as hex bytes),
with "--" lines for state changes. Tuning: environment variables named in each class.
Standard library only.
"""
import fcntl, math, os, pty, random, re, select, signal, struct, sys, termios, time, tty

TIOCM_DTR, TIOCM_RTS, TIOCM_CTS, TIOCM_CAR, TIOCM_DSR = 0x002, 0x004, 0x020, 0x040, 0x100
DIR = os.environ.get("EME_SIM_DIR", "/tmp/eme")


def env_num(name, default):
    try:
        return float(os.environ.get(name, default))
    except ValueError:
        return float(default)


class Device:
    """A pty with modem lines and a log. Subclasses implement feed(bytes) and tick(now)."""
    binary = False

    def __init__(self, name):
        self.name = name
        self.master, self.slave = pty.openpty()  # the slave fd stays open for the whole run
        tty.setraw(self.slave)
        fcntl.fcntl(self.master, fcntl.F_SETFL, fcntl.fcntl(self.master, fcntl.F_GETFL) | os.O_NONBLOCK)
        self.logf = open(os.path.join(DIR, name + ".log"), "a", buffering=1)
        self.set_lines(TIOCM_CTS | TIOCM_DSR | TIOCM_CAR)  # idle and ready before the program opens
        self.path = os.path.join(DIR, name)
        tmp = self.path + ".tmp%d" % os.getpid()
        os.symlink(os.ttyname(self.slave), tmp)
        os.replace(tmp, self.path)
        self.note("started on %s -> %s" % (self.path, os.ttyname(self.slave)))

    # --- modem lines in the shared struct winsize (ws_xpixel: ours, ws_ypixel: the program's)
    def _winsize(self, xpixel=None):
        fcntl.flock(self.slave, fcntl.LOCK_EX)
        try:
            ws = list(struct.unpack("HHHH", fcntl.ioctl(self.slave, termios.TIOCGWINSZ, b"\0" * 8)))
            if xpixel is not None:
                ws[2] = xpixel
                fcntl.ioctl(self.slave, termios.TIOCSWINSZ, struct.pack("HHHH", *ws))
            return ws
        finally:
            fcntl.flock(self.slave, fcntl.LOCK_UN)

    def set_lines(self, bits):
        self._winsize(bits)

    def set_cts(self, on):
        bits = self._winsize()[2]
        bits = bits | TIOCM_CTS if on else bits & ~TIOCM_CTS
        self._winsize(bits)
        self.note("CTS %s" % ("high" if on else "low"))

    def rts(self):
        return bool(self._winsize()[3] & TIOCM_RTS)

    def pending(self):
        """Bytes sent to the program that it has not read yet (its input queue)."""
        return struct.unpack("i", fcntl.ioctl(self.slave, termios.FIONREAD, b"\0" * 4))[0]

    # --- data and log
    def show(self, data):
        if self.binary:
            return " ".join("%02X" % b for b in data)
        return '"%s"' % "".join(chr(b) if 32 <= b < 127 else {13: "\\r", 10: "\\n"}.get(b, "\\x%02x" % b)
                                for b in data)

    def log(self, what, text):
        t = time.time()
        self.logf.write("%s.%03d %s %s\n" % (time.strftime("%H:%M:%S", time.localtime(t)), int(t * 1000) % 1000, what, text))

    def note(self, text):
        self.log("--", text)

    def send(self, data):
        if isinstance(data, str):
            data = data.encode("latin-1")
        if self.pending() > 2048:  # nobody reading: drop, as a real line would
            termios.tcflush(self.slave, termios.TCIFLUSH)
            self.note("program not reading: input queue dropped")
        self.log("TX", self.show(data))
        try:
            os.write(self.master, data)
        except BlockingIOError:
            self.note("write would block: dropped")

    def run(self):
        while True:
            r, _, _ = select.select([self.master], [], [], 0.02)
            if r:
                try:
                    data = os.read(self.master, 4096)
                except (BlockingIOError, OSError):
                    data = b""
                if data:
                    self.log("RX", self.show(data))
                    self.feed(data)
            self.tick(time.time())

    def feed(self, data):
        pass

    def tick(self, now):
        pass


class EmeFun(Device):
    """EME_FUN / EME_FUN_PWM controller: two pulse counters (az "a", el "e") driven by motors.

    Input is a byte stream of commands, each a letter with up to 5 digits, with or without CR/LF
    (a chunk is parsed at CR/LF or after 30 ms of silence): "c" / "e" alone -> reply the az / el
    counter "#####\\r\\n"; "a#####" / "e#####" preset a counter; "i#####" az goto, "m#####" el
    goto, "i#####m#####" both; settings "t#####v#####" fast PWM, "r#####s#####" slow PWM,
    "z#####a#####" slow-zone thresholds (pulses), "x#####y#####" x/y values: kept and logged.
    A goto drops CTS, moves the counter EME_FUN_RATE pulses per 100 ms (default 40; a quarter of
    that within the slow threshold), sends "#####a\\r\\n" / "#####e\\r\\n" every 300 ms (skipped
    while the program has not read the previous one), and at the target the last count then
    "oa\\r\\n" / "oe\\r\\n" ("oe" after "oa" in a two-axis goto). CTS goes high again once the
    program has read those lines (at most 30 s later). RTS raised = STOP: the motors stop at once,
    lines not yet read are dropped and CTS goes high; a goto while RTS is high is refused.
    Start counters: EME_FUN_AZ, EME_FUN_EL (default 0)."""

    PAIRS = {"t": "v", "r": "s", "z": "a", "x": "y", "i": "m"}
    SETTING = {"t": "fast PWM az", "v": "fast PWM el", "r": "slow PWM az", "s": "slow PWM el",
               "z": "slow threshold az", "za": "slow threshold el", "x": "x az", "y": "y el"}

    def __init__(self, name):
        super().__init__(name)
        self.rate = max(1, int(env_num("EME_FUN_RATE", 40)))
        self.pos = {"a": int(env_num("EME_FUN_AZ", 0)), "e": int(env_num("EME_FUN_EL", 0))}
        self.target = {"a": None, "e": None}
        self.settings = {}
        self.buf, self.last_rx = b"", 0.0
        self.next_step = self.next_report = 0.0
        self.defer_oe = False
        self.finishing = None  # time the motion ended, while CTS is held low for the last lines
        self.rts_was = False

    def feed(self, data):
        self.buf += data
        self.last_rx = time.time()
        end = max(self.buf.rfind(b"\r"), self.buf.rfind(b"\n"))
        if end >= 0:
            chunk, self.buf = self.buf[:end + 1], self.buf[end + 1:]
            self.parse(chunk.decode("latin-1"))

    def parse(self, text):
        toks = re.findall(r"([A-Za-z])(\d{0,5})", text)
        junk = re.sub(r"[A-Za-z]\d{0,5}|[\r\n]", "", text)
        if junk:
            self.note("ignored %r" % junk)
        i = 0
        while i < len(toks):
            letter, digits = toks[i]
            nxt = toks[i + 1] if i + 1 < len(toks) else None
            if letter in self.PAIRS and digits and nxt and nxt[0] == self.PAIRS[letter] and nxt[1]:
                if letter == "i":
                    self.goto("a", int(digits))
                    self.goto("e", int(nxt[1]))
                else:
                    self.setting(letter, digits)
                    self.setting("za" if letter == "z" else nxt[0], nxt[1])
                i += 2
                continue
            i += 1
            if letter == "c" and not digits:
                self.send("%05d\r\n" % self.pos["a"])
            elif letter == "e" and not digits:
                self.send("%05d\r\n" % self.pos["e"])
            elif letter in "ae" and digits:
                self.pos[letter] = int(digits)
                self.note("preset %s counter = %d" % ("az" if letter == "a" else "el", int(digits)))
            elif letter in "im" and digits:
                self.goto("a" if letter == "i" else "e", int(digits))
            elif letter in self.SETTING and digits:
                self.setting(letter, digits)
            else:
                self.note("unknown command %r" % (letter + digits))

    def setting(self, key, digits):
        self.settings[key] = int(digits)
        self.note("setting %s = %d" % (self.SETTING[key], int(digits)))

    def moving(self):
        return [ax for ax in "ae" if self.target[ax] is not None]

    def goto(self, ax, target):
        if self.rts():
            self.note("goto %s %d refused: STOP (RTS) is high" % (ax, target))
            return
        if not self.moving():
            if self.finishing is None:
                self.set_cts(False)
            self.next_step, self.next_report = time.time() + 0.1, time.time() + 0.3
        self.finishing = None
        self.target[ax] = target
        self.defer_oe = False
        self.note("goto %s %d -> %d" % ("az" if ax == "a" else "el", self.pos[ax], target))

    def tick(self, now):
        if self.buf and now - self.last_rx > 0.03:
            chunk, self.buf = self.buf, b""
            self.parse(chunk.decode("latin-1"))
        rts = self.rts()
        if rts != self.rts_was:
            self.note("RTS %s (%s)" % ("high" if rts else "low", "STOP" if rts else "stop released"))
            self.rts_was = rts
            if rts and (self.moving() or self.finishing is not None):
                for ax in self.moving():
                    self.target[ax] = None
                    self.note("stopped %s at %d" % (ax, self.pos[ax]))
                termios.tcflush(self.slave, termios.TCIFLUSH)
                self.defer_oe, self.finishing = False, None
                self.set_cts(True)
        if self.moving() and now >= self.next_step:
            self.next_step += 0.1
            for ax in self.moving():
                left = self.target[ax] - self.pos[ax]
                thr = self.settings.get("z" if ax == "a" else "za", 0)
                step = self.rate if abs(left) > thr else max(1, self.rate // 4)
                self.pos[ax] += max(-step, min(step, left))
                if self.pos[ax] == self.target[ax]:
                    self.target[ax] = None
                    self.send("%05d%s\r\n" % (self.pos[ax], ax))
                    if ax == "e" and self.target["a"] is not None:
                        self.defer_oe = True  # the program expects "oa" before "oe"
                    else:
                        self.send("o%s\r\n" % ax)
                        if self.defer_oe:
                            self.send("oe\r\n")
                            self.defer_oe = False
                    if not self.moving():
                        self.finishing = now
        if self.moving() and now >= self.next_report:
            self.next_report += 0.3
            if self.pending() == 0:
                self.send("".join("%05d%s\r\n" % (self.pos[ax], ax) for ax in self.moving()))
        # the pty delivers our writes a moment later, so the queue is checked from 0.2 s on
        if self.finishing is not None and now - self.finishing > 0.2 and (self.pending() == 0 or now - self.finishing > 30.0):
            self.finishing = None
            self.set_cts(True)


class Spid(Device):
    """SPID BIG-RAS / Rot2Prog rotator controller. 13-byte frames: 'W', 4 ASCII az digits, PH,
    4 ASCII el digits, PV, command, ' ' where digits = (degrees + 360) * PH (PH/PV raw bytes,
    steps per degree). Command 0x2F set (no reply): the rotator moves toward the target at
    EME_SPID_SPEED deg/s (default 4) on each axis; 0x1F status and 0x0F stop (halts) reply 12
    bytes 'W', az hundreds, tens, units, tenths of (az + 360) as raw values 0-9, PH, the same 4
    for el, PV, ' ' with PH = PV = EME_SPID_PH (steps per degree of this controller, default 2;
    the position is reported to 1/PH degree). Start: EME_SPID_AZ, EME_SPID_EL (default 0)."""
    binary = True

    def __init__(self, name):
        super().__init__(name)
        self.speed = env_num("EME_SPID_SPEED", 4.0)
        self.ph = max(1, int(env_num("EME_SPID_PH", 2)))
        self.pos = [env_num("EME_SPID_AZ", 0), env_num("EME_SPID_EL", 0)]
        self.target = list(self.pos)
        self.buf, self.last_rx, self.last_tick = b"", 0.0, time.time()

    def feed(self, data):
        self.buf += data
        self.last_rx = time.time()
        while len(self.buf) >= 13:
            w = self.buf.find(b"W")
            if w < 0:
                self.note("no frame start, dropped %d bytes" % len(self.buf))
                self.buf = b""
                return
            if w > 0:
                self.note("dropped %d bytes before 'W'" % w)
            self.buf = self.buf[w:]
            if len(self.buf) < 13:
                return
            frame = self.buf[:13]
            if frame[12] != 0x20:
                self.note("bad frame end, resync")
                self.buf = self.buf[1:]
                continue
            self.buf = self.buf[13:]
            self.frame(frame)

    def frame(self, f):
        cmd = f[11]
        if cmd == 0x2F:
            try:
                az = int(f[1:5].decode()) / (f[5] or 1) - 360.0
                el = int(f[6:10].decode()) / (f[10] or 1) - 360.0
            except ValueError:
                self.note("set with non-digit position ignored")
                return
            self.target = [az, el]
            self.note("set az %.1f el %.1f (PH %d PV %d), from az %.1f el %.1f" % (az, el, f[5], f[10], *self.pos))
        elif cmd == 0x1F:
            self.reply()
        elif cmd == 0x0F:
            self.target = list(self.pos)
            self.note("stop at az %.1f el %.1f" % tuple(self.pos))
            self.reply()
        else:
            self.note("unknown command 0x%02X" % cmd)

    def digits(self, deg):
        deg = round(deg * self.ph) / self.ph  # resolution of the controller
        t = int(round(max(0.0, min(999.9, deg + 360.0)) * 10))
        return bytes([t // 1000, t // 100 % 10, t // 10 % 10, t % 10])

    def reply(self):
        self.send(b"W" + self.digits(self.pos[0]) + bytes([self.ph]) + self.digits(self.pos[1]) + bytes([self.ph]) + b" ")

    def tick(self, now):
        dt, self.last_tick = now - self.last_tick, now
        if self.buf and now - self.last_rx > 0.5:
            self.note("incomplete frame dropped")
            self.buf = b""
        for i in (0, 1):
            left = self.target[i] - self.pos[i]
            if left:
                self.pos[i] += max(-self.speed * dt, min(self.speed * dt, left))
                if self.pos[i] == self.target[i]:
                    self.note("%s arrived at %.1f" % ("az" if i == 0 else "el", self.pos[i]))


class Ft817(Device):
    """Yaesu FT-817/857 CAT: 5-byte frames, opcode last; two VFOs (A, B) with frequency and mode.
    0x01 set frequency of the current VFO (4 BCD bytes, 10 Hz units; a nibble above 9 is taken
    as a two-digit value), 0x03 read -> 4 BCD bytes + mode byte, 0x07 mode (first byte: 0x00 LSB,
    0x01 USB, 0x02 CW, 0x03 CWR, 0x04 AM, 0x08 FM, 0x0A DIG, 0x0C PKT), 0x81 toggle VFO A/B,
    0x02 / 0x82 split on / off and 0x08 / 0x88 PTT on / off -> one status byte (0x00 done, 0xF0
    already so); set frequency, mode and toggle -> one byte 0x00 (the program reads BytesToRead
    bytes after each, and Mono's Read(buf, 0, 0) waits for ReadTimeout and throws). Incomplete
    frames are dropped after 0.5 s of silence. Start: EME_FT817_A_HZ, EME_FT817_B_HZ (default 144065000), mode DIG."""
    binary = True

    def __init__(self, name):
        super().__init__(name)
        self.vfo = {"A": [int(env_num("EME_FT817_A_HZ", 144065000)), 0x0A],
                    "B": [int(env_num("EME_FT817_B_HZ", 144065000)), 0x0A]}
        self.cur, self.split, self.ptt = "A", False, False
        self.buf, self.last_rx = b"", 0.0

    def feed(self, data):
        self.buf += data
        self.last_rx = time.time()
        while len(self.buf) >= 5:
            f, self.buf = self.buf[:5], self.buf[5:]
            self.frame(f)

    def flag(self, attr, on, what):
        changed = getattr(self, attr) != on
        setattr(self, attr, on)
        self.note("%s %s%s" % (what, "on" if on else "off", "" if changed else " (already)"))
        self.send(bytes([0x00 if changed else 0xF0]))

    def frame(self, f):
        op, v = f[4], self.vfo[self.cur]
        if op == 0x01:
            units = 0
            for b in f[:4]:
                units = units * 100 + (b >> 4) * 10 + (b & 15)
            v[0] = units * 10
            self.note("VFO %s frequency %d Hz" % (self.cur, v[0]))
            self.send(b"\x00")
        elif op == 0x03:
            units, out = v[0] // 10, []
            for i in range(4):
                two = units // 100 ** (3 - i) % 100 if i else units // 1000000
                out.append(((two // 10) << 4 | two % 10) & 0xFF)
            self.send(bytes(out + [v[1]]))
        elif op == 0x07:
            v[1] = f[0]
            self.note("VFO %s mode 0x%02X" % (self.cur, f[0]))
            self.send(b"\x00")
        elif op == 0x81:
            self.cur = "B" if self.cur == "A" else "A"
            self.note("VFO %s now (%d Hz)" % (self.cur, self.vfo[self.cur][0]))
            self.send(b"\x00")
        elif op in (0x02, 0x82):
            self.flag("split", op == 0x02, "split")
        elif op in (0x08, 0x88):
            self.flag("ptt", op == 0x08, "PTT")
        else:
            self.note("unknown opcode 0x%02X ignored" % op)

    def tick(self, now):
        if self.buf and now - self.last_rx > 0.5:
            self.note("incomplete frame dropped")
            self.buf = b""


class Ts2000(Device):
    """Kenwood TS-2000 CAT: ";"-terminated text. "FA" / "FB" + 11 digits set VFO A / B in Hz,
    "FA;" / "FB;" answer "FA00144065000;"; "FR0;" / "FR1;" receive VFO, "FT0;" / "FT1;"
    transmit VFO, "MD1;".."MD5;" (LSB USB CW FM AM) mode of the receive VFO; "FR;", "FT;",
    "MD;" answer the same form, "ID;" -> "ID019;". Anything else -> "?;". Set commands send
    nothing back. Start: EME_TS2000_A_HZ, EME_TS2000_B_HZ (default 144065000), mode USB."""

    def __init__(self, name):
        super().__init__(name)
        self.freq = {"A": int(env_num("EME_TS2000_A_HZ", 144065000)), "B": int(env_num("EME_TS2000_B_HZ", 144065000))}
        self.mode = {"A": 2, "B": 2}
        self.fr = self.ft = 0
        self.buf = b""

    def feed(self, data):
        self.buf += data
        while b";" in self.buf:
            cmd, self.buf = self.buf.split(b";", 1)
            self.command(cmd.decode("latin-1").strip())

    def command(self, c):
        rx = "AB"[self.fr]
        m = re.fullmatch(r"F([AB])(\d{11})?", c)
        if m and m.group(2):
            self.freq[m.group(1)] = int(m.group(2))
            self.note("VFO %s %d Hz" % (m.group(1), self.freq[m.group(1)]))
        elif m:
            self.send("F%s%011d;" % (m.group(1), self.freq[m.group(1)]))
        elif re.fullmatch(r"F[RT][01]", c):
            setattr(self, c[:2].lower(), int(c[2]))
            self.note("%s VFO %s" % ("receive" if c[1] == "R" else "transmit", "AB"[int(c[2])]))
        elif c in ("FR", "FT"):
            self.send("%s%d;" % (c, getattr(self, c.lower())))
        elif re.fullmatch(r"MD[1-5]", c):
            self.mode[rx] = int(c[2])
            self.note("VFO %s mode %s" % (rx, "LSB USB CW FM AM".split()[int(c[2]) - 1]))
        elif c == "MD":
            self.send("MD%d;" % self.mode[rx])
        elif c == "ID":
            self.send("ID019;")
        else:
            self.send("?;")


class Pcr1000(Device):
    """Icom PCR1000 receiver. Commands end CR LF (the program sends one character at a time):
    "H101" / "H100" power on / off, "G300" and "J4xxx".."J5xxx" settings (J40xx volume, J51xx
    attenuator), "K0" + 10 frequency digits + 2 mode + 2 filter digits + "00" tune; kept,
    nothing sent back. Queries end with "?" (no CR LF needed): while on, "I1?" -> echo line
    "I1?\\r\\n" then "I1xx\\r\\n", xx = S-meter in 2 hex digits: noise ~0x18 with a slow fade and
    jitter, plus a signal of up to 0x60 within a few kHz of EME_PCR_SIGNAL_HZ (default
    1296065000), less 0x10 with the attenuator on; "H1?" -> echo then "H101" / "H100".
    While off, queries get no answer."""

    def __init__(self, name):
        super().__init__(name)
        self.on, self.freq, self.mode, self.filt = False, 0, "00", "00"
        self.settings = {}
        self.signal = env_num("EME_PCR_SIGNAL_HZ", 1296065000)
        self.buf = ""

    def feed(self, data):
        for ch in data.decode("latin-1"):
            if ch in "\r\n":
                if self.buf.strip():
                    self.command(self.buf.strip())
                self.buf = ""
            else:
                self.buf += ch
                if ch == "?":
                    self.query(self.buf.strip())
                    self.buf = ""

    def command(self, c):
        if c in ("H101", "H100"):
            self.on = c == "H101"
            self.note("power %s" % ("on" if self.on else "off"))
        elif re.fullmatch(r"K0\d{10}\d{2}\d{2}00", c):
            self.freq, self.mode, self.filt = int(c[2:12]), c[12:14], c[14:16]
            self.note("tuned %d Hz mode %s filter %s" % (self.freq, self.mode, self.filt))
        elif re.fullmatch(r"[GJ]\d{3,4}", c):
            self.settings[c[:-2]] = c[-2:]
            self.note("setting %s = %s" % (c[:-2], c[-2:]))
        else:
            self.note("unknown command %r ignored" % c)

    def smeter(self):
        t = time.time()
        s = 0x18 + 6 * math.sin(2 * math.pi * t / 20) + random.uniform(-3, 3)
        s += 0x60 * math.exp(-((self.freq - self.signal) / 3000.0) ** 2)
        if self.settings.get("J51", "00") != "00":
            s -= 0x10
        return max(0, min(255, int(s)))

    def query(self, q):
        if not self.on:
            self.note("query %r while off: no answer" % q)
        elif q == "I1?":
            self.send("I1?\r\nI1%02X\r\n" % self.smeter())
        elif q == "H1?":
            self.send("H1?\r\nH10%d\r\n" % self.on)
        else:
            self.note("unknown query %r ignored" % q)


class Gps(Device):
    """NMEA GPS: once a second $GPRMC, $GPGGA, $GPGSA, $GPGSV (in one write, lines end CR LF,
    valid *hh checksums) at EME_GPS_LAT / EME_GPS_LON (decimal degrees, default 37.98 N 23.73 E),
    EME_GPS_ALT m, current UTC time. 10-12 satellites in view (slowly varying), 3 fewer in use,
    PDOP from that. EME_GPS_FIX=0 sends no fix (RMC status V, GSA fix 1, GGA quality 0)."""

    def __init__(self, name):
        super().__init__(name)
        self.lat, self.lon = env_num("EME_GPS_LAT", 37.98), env_num("EME_GPS_LON", 23.73)
        self.alt, self.fix = env_num("EME_GPS_ALT", 100.0), env_num("EME_GPS_FIX", 1) != 0
        self.next = 0.0

    @staticmethod
    def nmea(body):
        ck = 0
        for ch in body:
            ck ^= ord(ch)
        return "$%s*%02X\r\n" % (body, ck)

    @staticmethod
    def dm(value, width):
        deg = int(abs(value))
        return "%0*d%07.4f" % (width, deg, (abs(value) - deg) * 60)

    def tick(self, now):
        if now < self.next:
            return
        self.next = math.floor(now) + 1.0
        utc = time.gmtime(now)
        hms, date = time.strftime("%H%M%S", utc) + ".00", time.strftime("%d%m%y", utc)
        lat = "%s,%s" % (self.dm(self.lat, 2), "N" if self.lat >= 0 else "S")
        lon = "%s,%s" % (self.dm(self.lon, 3), "E" if self.lon >= 0 else "W")
        view = 11 + int(round(math.sin(now / 120.0)))
        used = view - 3 if self.fix else 0
        prns = [(7 * k + int(now / 600)) % 32 + 1 for k in range(view)]
        pdop = 1.0 + 6.0 / max(used, 1)
        out = [self.nmea("GPRMC,%s,%s,%s,%s,0.0,0.0,%s,,,%s" % (hms, "A" if self.fix else "V", lat, lon, date, "A" if self.fix else "N")),
               self.nmea("GPGGA,%s,%s,%s,%d,%02d,%.1f,%.1f,M,35.0,M,," % (hms, lat, lon, 1 if self.fix else 0, used, pdop * 0.8, self.alt)),
               self.nmea("GPGSA,A,%d,%s,%.1f,%.1f,%.1f" % (3 if self.fix else 1, ",".join(["%02d" % p for p in prns[:used]] + [""] * (12 - used)),
                                                        pdop, pdop * 0.8, pdop * 0.6))]
        groups = [prns[i:i + 4] for i in range(0, view, 4)]
        for n, g in enumerate(groups):
            sats = ",".join("%02d,%02d,%03d,%02d" % (p, (p * 37) % 80 + 5, (p * 83) % 360, 30 + p % 20) for p in g)
            out.append(self.nmea("GPGSV,%d,%d,%02d,%s" % (len(groups), n + 1, view, sats)))
        self.send("".join(out))


DEVICES = {"emefun": EmeFun, "spid": Spid, "ft817": Ft817, "ts2000": Ts2000, "pcr1000": Pcr1000, "gps": Gps}

if __name__ == "__main__":
    if len(sys.argv) != 2 or sys.argv[1] not in DEVICES:
        sys.exit("usage: sim.py {%s}" % "|".join(DEVICES))
    os.makedirs(DIR, exist_ok=True)
    dev = DEVICES[sys.argv[1]](sys.argv[1])

    def bye(*_):
        dev.note("stopped")
        try:
            if os.readlink(dev.path) == os.ttyname(dev.slave):
                os.unlink(dev.path)
        except OSError:
            pass
        sys.exit(0)
    signal.signal(signal.SIGTERM, bye)
    signal.signal(signal.SIGINT, bye)
    dev.run()
