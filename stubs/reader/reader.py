#!/usr/bin/env python3
# reader.py - a stand-in for the Selteno card reader, a device that can't be had here.
# It is not the device's firmware: a small Modbus RTU slave on a pseudo-terminal that holds the
# registers that the program's Modbus code uses (src/Util/ReaderUtil.cs) in memory and acts on them.
#
# Start (from the repository root, where ./start.sh runs the program):
#   python3 stubs/reader/reader.py            links /dev/ttyUSB0 (needs write access to /dev)
#   python3 stubs/reader/reader.py --link /dev/ttyUSB0 --link COM3   run in the program's working
#       directory: Mono opens a port named COM3 as the file COM3 there
#   options: --id <20 hex digits> (processor ID), --address <n> (Modbus address, default 1)
#   then, in another terminal: ./start.sh (it builds ptyserial.so and preloads it)
# Type a card code in hex and Enter to present a card. SIGINT (Ctrl-C) or SIGTERM stops it and
# removes its links; end of standard input does not (it may be started in the background).
#
# Choices (where the protocol doc leaves things open):
# - Blocks: command 1, status 10, indexes 20-21, event 100-117, code window 200-311,
#   configuration 600-616, new password 700-707, access 1000-1007, information 3200-3215.
#   A request must lie inside one block (exception 02 otherwise); reads of 1, 700 and 1000 give 0.
#   Writes to status, event and information are refused with exception 02.
# - The code window is read from 200 only; each read returns the 7 slots at the read index (the
#   part asked for) and moves it on by 7. It is written with function 16 at 200, a multiple of
#   16 registers, at most 112 (exception 03 otherwise, or when the slots would pass slot 4096).
# - The new password and access blocks take whole 8-register writes only (exception 03).
# - Writing to 1000 is always answered normally: the current password opens access for the next
#   write request other than to 1000 (whatever its outcome), the reset key clears the password,
#   anything else closes access.
# - Configuration is kept as written and is not checked; no values survive a restart.
# - A master or special card of 0 in the configuration counts as not set.
# - Lock release is monostable in every lock mode: the lock control signal is on for the lock
#   trigger time. The door-open and manual-trigger inputs and the alarm stay off.
import argparse, hashlib, os, random, select, signal, sys, termios, time, tty

MAX_CODES = 4096
SLOT = 16
WINDOW = 7
EMPTY = [0xFFFF] * SLOT
MD5_FACTOR = bytes(16)                      # ReaderUtil.Md5Factor
DEFAULT_CONFIG = [0x0100, 0, 50, 100] + [0] * 12 + [0]   # Wiegand 1, 5.0 s, 10.0 s
DOOR, MANUAL, LOCK, ALARM = 1, 2, 4, 8      # IoStateMask bits, ReaderStatusMask order
CARD_BITS = 'known unknown master special exit entry released'.split()   # CodeStateMask
KNOWN, UNKNOWN, MASTER, SPECIAL, EXIT, ENTRY, RELEASED = (1 << i for i in range(7))
BLOCKS = {'command': (1, 1), 'status': (10, 1), 'index': (20, 2), 'event': (100, 18),
          'codes': (200, 112), 'config': (600, 17), 'password': (700, 8),
          'access': (1000, 8), 'info': (3200, 16)}
COMMANDS = {0xFC30: 'codes clear', 0xFD30: 'configuration save', 0xFD31: 'restore defaults',
            0xFE30: 'release lock', 0xFE31: 'event mask clear'}


class ModbusError(Exception):
    """A refused request: args are the exception code and the reason logged."""


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def with_crc(body):
    crc = crc16(body)
    return bytes(body) + bytes([crc & 0xFF, crc >> 8])


def to_int(words):
    n = 0
    for w in words:
        n = n * 65536 + w
    return n


def is_hex(text, most):
    return 0 < len(text) <= most and all(c in '0123456789abcdefABCDEF' for c in text)


def log(text):
    print(text, flush=True)


class Reader:
    def __init__(self, proc_id):
        self.proc_id = proc_id                    # 5 registers
        self.random = random.randrange(0x10000)
        self.info = ([0x5345, 0x4C54, 0x454E, 0x4F20, 0x5354, 0x5542]   # "SELTENO STUB"
                     + [0x0100, 0x0000, 0x0000, 0x0001, self.random] + proc_id)
        self.slots = [list(EMPTY) for _ in range(MAX_CODES)]
        self.read_index = self.write_index = 0
        self.config = list(DEFAULT_CONFIG)
        self.password = [0] * 8
        self.pending = None                       # new password waiting for a save
        self.access = False
        self.io = self.io_events = 0
        self.lock_off_at = None
        self.event = [0] * 18
        self.key = self.reset_key()

    def reset_key(self):
        data = bytearray()
        for w in self.proc_id:
            data += bytes([w >> 8, w & 0xFF])
        data += bytes([self.random & 0xFF, self.random >> 8])
        h = bytes(a ^ b for a, b in zip(hashlib.md5(data).digest(), MD5_FACTOR))
        return [h[i] * 256 + h[i + 1] for i in range(0, 16, 2)]

    def set_io(self, bit, on):
        if bool(self.io & bit) != on:
            self.io ^= bit
            self.io_events |= bit

    def release_lock(self):
        self.set_io(LOCK, True)
        self.lock_off_at = time.monotonic() + self.config[2] / 10

    def tick(self):
        if self.lock_off_at is not None and time.monotonic() >= self.lock_off_at:
            self.lock_off_at = None
            self.set_io(LOCK, False)
            log('lock control signal off')

    def block(self, addr, count):
        for name, (start, size) in BLOCKS.items():
            if start <= addr < start + size:
                if addr + count > start + size:
                    raise ModbusError(2, 'crosses the end of %s' % name)
                return name, addr - start
        raise ModbusError(2, 'no such register')

    def read(self, addr, count):
        name, off = self.block(addr, count)
        if name == 'status':
            regs = [3 | self.io << 8 | (0x1000 if any(self.password) else 0)]
        elif name == 'index':
            regs = [self.read_index, self.write_index]
        elif name == 'event':
            regs = [self.io_events << 8 | self.io] + self.event[1:]
        elif name == 'codes':
            if off:
                raise ModbusError(2, 'code window is read from 200')
            regs = []
            for i in range(self.read_index, self.read_index + WINDOW):
                regs += self.slots[i] if i < MAX_CODES else EMPTY
            self.read_index = min(self.read_index + WINDOW, 0xFFFF)
        elif name == 'config':
            regs = self.config
        elif name == 'info':
            regs = self.info
        else:                                     # command, password, access: write-only
            regs = [0] * BLOCKS[name][1]
        return regs[off:off + count]

    def write(self, addr, values):
        name, off = self.block(addr, len(values))
        if name == 'access':
            return self.write_access(off, values)
        was_open, self.access = self.access, False
        if name in ('status', 'event', 'info'):
            raise ModbusError(2, '%s is read-only' % name)
        if any(self.password) and not was_open:
            raise ModbusError(4, 'no access')
        if name == 'command':
            return self.command(values[0])
        if name == 'index':
            regs = [self.read_index, self.write_index]
            regs[off:off + len(values)] = values
            self.read_index, self.write_index = regs
        elif name == 'codes':
            n = len(values) // SLOT
            if off or len(values) % SLOT:
                raise ModbusError(3, 'code window takes whole slots at 200')
            if self.write_index + n > MAX_CODES:
                raise ModbusError(3, 'no room past slot %d' % MAX_CODES)
            for i in range(n):
                self.slots[self.write_index + i] = list(values[i * SLOT:(i + 1) * SLOT])
            self.write_index += n
            return 'slots %d-%d' % (self.write_index - n, self.write_index - 1)
        elif name == 'config':
            self.config[off:off + len(values)] = values
        elif name == 'password':
            if len(values) != 8:
                raise ModbusError(3, 'password takes 8 registers')
            self.pending = list(values)
            return 'pending until configuration save'

    def write_access(self, off, values):
        if len(values) != 8:
            raise ModbusError(3, 'access takes 8 registers')
        self.access = False
        if values == self.key:
            self.password, self.pending = [0] * 8, None
            return 'reset key: password cleared'
        if any(self.password) and values == self.password:
            self.access = True
            return 'access open'
        return 'no password set' if not any(self.password) else 'wrong password'

    def command(self, value):
        if value not in COMMANDS:
            raise ModbusError(3, 'unknown command %04X' % value)
        if value == 0xFC30:
            self.slots = [list(EMPTY) for _ in range(MAX_CODES)]
            self.read_index = self.write_index = 0
        elif value == 0xFD30 and self.pending is not None:
            self.password, self.pending = self.pending, None
        elif value == 0xFD31:
            self.config = list(DEFAULT_CONFIG)
        elif value == 0xFE30:
            self.release_lock()
        elif value == 0xFE31:
            self.io_events = 0
        return COMMANDS[value]

    def card(self, code):
        slot = next((s for s in self.slots if s != EMPTY and to_int(s[:4]) == code), None)
        state = KNOWN if slot else UNKNOWN
        if code and code in (to_int(self.config[4:8]), to_int(self.config[8:12])):
            state |= MASTER
        if code and code == to_int(self.config[12:16]):
            state |= SPECIAL
        if slot:
            state |= {0: ENTRY, 1: EXIT, 2: ENTRY | EXIT}.get(self.config[1] >> 8, 0)
        if slot or self.config[0] & 0xFF == 1:
            state |= RELEASED
            self.release_lock()
        counter = ((self.event[1] & 0xFF) + 1) & 0xFF
        words = [(code >> s) & 0xFFFF for s in (48, 32, 16, 0)]
        self.event[1:] = [state << 8 | counter] + words + (slot[4:] if slot else [0] * 12)
        names = [n for i, n in enumerate(CARD_BITS) if state >> i & 1]
        log('card %010X %s (counter %d, mask %02X)' % (code, ' '.join(names), counter, state))


def serve(reader, frame, address):
    """Answers one whole frame (CRC already checked); returns the reply or None."""
    if frame[0] != address:
        return None
    fn = frame[1]
    addr, count = frame[2] << 8 | frame[3], frame[4] << 8 | frame[5]
    what = '%s %d x%d' % ('read' if fn == 3 else 'write', addr, 1 if fn == 6 else count)
    try:
        if fn == 3:
            if not 1 <= count <= 125:
                raise ModbusError(3, 'bad count')
            regs = reader.read(addr, count)
            body = bytes([address, 3, 2 * count]) + b''.join(r.to_bytes(2, 'big') for r in regs)
            note = None
        elif fn in (6, 16):
            if fn == 6:
                values = [count]
            elif 1 <= count <= 123 and frame[6] == 2 * count:
                values = [frame[7 + 2 * i] << 8 | frame[8 + 2 * i] for i in range(count)]
            else:
                raise ModbusError(3, 'bad count')
            note = reader.write(addr, values)
            body = frame[:6]
        else:
            what = 'function %d' % fn
            raise ModbusError(1, 'unknown function')
    except ModbusError as e:
        log('refused %s (%s)' % (what, e.args[1]))
        return with_crc(bytes([address, fn | 0x80, e.args[0]]))
    log(what + (': ' + note if note else ''))
    return with_crc(body)


def take_frame(buf):
    """Takes the first whole frame with a good CRC off buf; drops a byte at a bad CRC."""
    while len(buf) >= 4:
        fn = buf[1]
        if fn in (3, 6):
            n = 8
        elif fn == 16:
            n = 9 + buf[6] if len(buf) >= 7 else 99999
        else:      # unknown function: the shortest run of bytes with a good CRC
            n = next((k for k in range(4, len(buf) + 1) if crc16(buf[:k]) == 0), 99999)
        if len(buf) < n:
            return None
        if crc16(buf[:n]) == 0:
            frame = bytes(buf[:n])
            del buf[:n]
            return frame
        del buf[0]
    return None


def make_links(names, target, made):
    for name in names:
        if os.path.lexists(name) and not os.path.islink(name):
            sys.exit('reader.py: %s exists and is not a symlink; not touching it' % name)
    for name in names:
        if os.path.islink(name):
            os.unlink(name)
        os.symlink(target, name)
        made.append(os.path.abspath(name))
        log('linked %s -> %s' % (name, target))


def remove_links(made, target):
    for path in made:
        if os.path.islink(path) and os.readlink(path) == target:
            os.unlink(path)


def main():
    ap = argparse.ArgumentParser(description='Stand-in for the Selteno card reader.')
    ap.add_argument('--link', action='append', help='path to link the port under '
                    '(repeatable; default /dev/ttyUSB0)')
    ap.add_argument('--id', default='0A1B2C3D4E5F60718293', help='processor ID, 20 hex digits')
    ap.add_argument('--address', type=int, default=1, help='Modbus device address')
    args = ap.parse_args()
    if len(args.id) != 20 or not is_hex(args.id, 20):
        ap.error('--id takes 20 hex digits')
    if not 1 <= args.address <= 247:
        ap.error('--address takes 1-247')
    reader = Reader([int(args.id[i:i + 4], 16) for i in range(0, 20, 4)])

    master, slave = os.openpty()
    tty.setraw(slave)
    target = os.ttyname(slave)
    for sig in (signal.SIGINT, signal.SIGTERM):    # set even when started with them ignored
        signal.signal(sig, lambda *_: sys.exit(0))
    signal.signal(signal.SIGTTIN, signal.SIG_IGN)   # in the background a terminal read fails
    stdin_open = os.path.exists('/proc/self/fd/0')   # it may be closed altogether
    buf, line, last_data, made = bytearray(), b'', 0.0, []
    try:
        make_links(args.link or ['/dev/ttyUSB0'], target, made)
        log('reader at address %d on %s, id %s, random %04X; type a card code in hex'
            % (args.address, target, args.id.upper(), reader.random))
        while True:
            waits = [0.5]
            if reader.lock_off_at is not None:
                waits.append(max(0, reader.lock_off_at - time.monotonic()))
            if buf:
                waits.append(0.1)
            ready = select.select([master] + ([0] if stdin_open else []), [], [], min(waits))[0]
            reader.tick()
            if master in ready:
                buf += os.read(master, 4096)
                last_data = time.monotonic()
            idle = time.monotonic() - last_data >= 0.1   # no more is coming: the rest is garbage
            while buf:
                frame = take_frame(buf)
                if frame is None and not idle:
                    break
                if frame is None:
                    del buf[0]             # drop a byte and try again
                    continue
                reply = serve(reader, frame, args.address)
                if reply:
                    termios.tcflush(slave, termios.TCIFLUSH)   # replies nobody read
                    os.write(master, reply)
            if 0 in ready:
                try:
                    data = os.read(0, 1024)
                except OSError:
                    data = b''
                if not data:
                    stdin_open = False
                    log('standard input closed; still serving')
                line += data
                while b'\n' in line:
                    text, line = line.split(b'\n', 1)
                    text = text.decode(errors='replace').strip()
                    if is_hex(text, 16):
                        reader.card(int(text, 16))
                    else:
                        log('ignored %r: a card code is 1-16 hex digits' % text)
    finally:
        remove_links(made, target)


if __name__ == '__main__':
    main()
