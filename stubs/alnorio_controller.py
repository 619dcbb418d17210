#!/usr/bin/env python3
"""Stand-in for the ALNORIO CNC controller (a device): a small TCP server on a loopback address.

Port 2000 (SMB settings, one reply line per request line):
  SMB Settings~Read                  -> DOMAIN=<name>:<W|D>[~WINS=<ip>]~DNS=<ip>~<n1>~<n2>
  SMB Settings~Write~<a^b^...>       -> stores the items -> OK
  SMB Settings~AuthFile~Validate     -> "Auth File Valid" once an auth file was written
  SMB Settings~AuthFile~Write~<data> -> stores the auth file (smb.auth on its share, removed at start) -> OK
  OSChannel                          -> the OS channel
Port 1028 (command port): V -> OS version, C -> <ip>~<device name>~<name>,
  X -> drops the open console links, R~name -> renames.
Port 1031 (console link, the Smart Console): sends one SOH..EOT block, then packets SOH, command, ETX (the
  console clears its buffer there), fields separated by ENQ, ETB: 'c' clears the screen, 'w' row~text writes a screen row (all rows every second), 'v' console version answers "v",
  'b' key highlights the key pressed ('b' E releases them). Each key line works the console: digits, '.', '+'
  edit the entry row, N enters it, S runs the loaded NC program, P stops, H homes, F reloads the file.
  It connects back to the PC's port 1040 (at the address the link came from) and sends the loaded file's name.
Port 1033 (simulation data): I -> units~origin~6 origins (x~y~z)~table width~length~Z travel~...~waste board,
  P -> count~10 fields a position (a spindle on carriage 1, an air device on carriage 2),
  A -> changer type~index~x~y~z, N -> g~x~y~y2~y2~material~loaded file (carriage 2 is 4 behind carriage 1).
Its hdd1 share is a folder of files named literally "\\<ip>\hdd1\<name>" (as Mono sees the UNC path):
  ActivityLog.txt, which it appends to, and its NC program (stubs/Part.nc).
"""
import argparse
import os
import re
import socket
import socketserver
import threading
import time

SOH, ETX, EOT, ENQ, ETB = b"\x01", b"\x03", b"\x04", b"\x05", b"\x17"


class Controller:
    def __init__(self, args):
        self.ip = args.ip
        self.lock = threading.Lock()
        self.settings = {"DOMAIN": "WORKGROUP:W", "DNS": "127.0.0.53"}
        self.n1, self.n2 = args.n1, args.n2
        self.os_channel = args.os_channel
        self.version = args.version
        self.console_version = args.console_version
        self.device_name = args.device_name
        self.name = args.name
        self.console_links = []
        self.share = args.share
        os.makedirs(self.share, exist_ok=True)
        self.nc_name = os.path.basename(args.nc)
        with open(args.nc) as f:
            self.write_share(self.nc_name, f.read(), "w")
        self.auth_file = self.share_path("smb.auth")
        if os.path.exists(self.auth_file):
            os.remove(self.auth_file)
        self.path = self.load_nc()
        self.step, self.running, self.status = 0, False, "Ready"
        self.origins = [(12.0, 10.0, 0.0), (40.0, 10.0, 0.0)] + [(0.0, 0.0, 0.0)] * 4
        self.log("controller started")

    def share_path(self, name):
        return os.path.join(self.share, "\\\\%s\\hdd1\\%s" % (self.ip, name))

    def write_share(self, name, text, mode="a"):
        with open(self.share_path(name), mode) as f:
            f.write(text)

    def log(self, event):
        self.write_share("ActivityLog.txt", time.strftime("%Y-%m-%d %H:%M:%S ") + event + "\n")

    def load_nc(self):
        """The X, Y, Z end points of the program's moves (words such as G01X1.5; comments skipped)."""
        x = y = z = 0.0
        points = [(x, y, z)]
        with open(self.share_path(self.nc_name)) as f:
            for line in f:
                line = re.sub(r"\(.*?\)|;.*", "", line.upper())
                words = dict(re.findall(r"([XYZ])\s*([-+]?[0-9]*\.?[0-9]+)", line))
                if words:
                    x, y, z = (float(words.get(k, v)) for k, v in (("X", x), ("Y", y), ("Z", z)))
                    points.append((x, y, z))
        return points

    def head(self):
        ox, oy, oz = self.origins[0]
        x, y, z = self.path[self.step]
        return ox + x, oy + y, oz + z

    def run(self):
        while True:
            time.sleep(0.2)
            with self.lock:
                if self.running and self.step + 1 < len(self.path):
                    self.step += 1
                elif self.running:
                    self.running, self.status = False, "Done " + self.nc_name

    def simulation(self, line):
        if line == "I":
            origins = [str(v) for o in self.origins for v in o]
            return "~".join(["1", "0"] + origins + ["96", "48", "8"] + ["0"] * 8 + ["0.75"])
        if line == "P":
            x, y, z = self.head()
            return "~".join(["2", "0", "0", "1", "1", "True", "Spindle", "0", "24000", str(z), "-3",
                             "0", "8.25", "2", "-1", "False", "Air Device", "0", "0", "0", "0"])
        if line == "A":
            return "2~1~0.0~50.0~0.0"
        if line == "N":
            x, y, z = self.head()
            return "~".join(["1" if self.running else "0", str(x), str(y), str(y + 4), str(y + 4), "0.75",
                             "\\Hard Disk1\\" + self.nc_name])
        return "ERROR"

    def screen(self, entry):
        return ["ALNORIO " + self.name, self.status, "X%.3f Y%.3f Z%.3f" % self.head(), "> " + entry]

    def key(self, k, entry):
        """Works one console key; returns the new entry row."""
        if k.isdigit() or k == ".":
            return entry + k
        if k == "+":
            return entry[1:] if entry.startswith("-") else "-" + entry
        self.status = {"N": "Entered " + entry, "S": "Running " + self.nc_name, "P": "Stopped",
                       "H": "Home", "C": "Function", "F": "Loaded " + self.nc_name}.get(k, "Soft key " + k)
        self.running = k == "S" or (self.running and k not in "PH")
        if k in "SH":
            self.step = 0
        if k == "F":
            self.path = self.load_nc()
        return "" if k == "N" else entry

    def smb(self, line):
        if line == "SMB Settings~Read":
            items = ["DOMAIN=" + self.settings["DOMAIN"]]
            for tag in ("WINS", "DNS"):
                if tag in self.settings:
                    items.append(tag + "=" + self.settings[tag])
            return "~".join(items + [self.n1, self.n2])
        if line.startswith("SMB Settings~Write~"):
            items = line[len("SMB Settings~Write~"):].split("^")
            new = dict(item.split("=", 1) for item in items if "=" in item)
            if "DOMAIN" not in new or "DNS" not in new:
                return "ERROR"
            self.settings = new
            return "OK"
        if line == "SMB Settings~AuthFile~Validate":
            return "Auth File Valid" if os.path.exists(self.auth_file) else "Auth File Not Found"
        if line.startswith("SMB Settings~AuthFile~Write~"):
            data = line[len("SMB Settings~AuthFile~Write~"):]
            if not data:
                return "ERROR"
            self.write_share("smb.auth", data, "w")
            return "OK"
        if line == "OSChannel":
            return self.os_channel
        return "ERROR"

    def command(self, line):
        if line == "V":
            return self.version
        if line == "C":
            return "~".join([self.ip, self.device_name, self.name])
        if line == "X":
            for link in self.console_links:
                try:
                    link.shutdown(socket.SHUT_RDWR)
                except OSError:
                    pass
            self.console_links = []
            return "OK"
        if line.startswith("R~"):
            self.name = line[2:]
            self.log("renamed to " + self.name)
            return "OK"
        return "ERROR"


def packet(command, *fields):
    return SOH + command.encode() + ETX + ENQ.join(f.encode("latin-1") for f in fields) + ETB


def console_link(c):
    class Handler(socketserver.StreamRequestHandler):
        def send(self, data):
            with self.send_lock:
                self.wfile.write(data)

        def release(self):
            try:
                self.send(packet("b", "E"))
            except OSError:
                pass

        def show(self):
            with c.lock:
                if self.entry is None:
                    raise OSError("console link closed")
                rows = c.screen(self.entry)
            self.send(b"".join(packet("w", str(row), text) for row, text in enumerate(rows)))

        def refresh(self):
            """The console redraws its screen every second (the position row follows the machine) until the link closes."""
            try:
                while True:
                    time.sleep(1)
                    self.show()
            except OSError:
                pass

        def report_file(self):
            try:
                self.back.sendall(("\\Hard Disk1\\" + c.nc_name + "\r\n").encode())
            except (OSError, AttributeError):
                pass

        def handle(self):
            self.send_lock, self.entry = threading.Lock(), ""
            with c.lock:
                c.console_links.append(self.connection)
                c.log("console link from " + self.client_address[0])
            try:
                self.back = socket.create_connection((self.client_address[0], 1040), timeout=2)
            except OSError:
                self.back = None
            try:
                self.send(SOH + b"\x00" + EOT + packet("c"))
                self.show()
                self.report_file()
                threading.Thread(target=self.refresh, daemon=True).start()
                for raw in self.rfile:
                    k = raw.decode("latin-1").strip()
                    if k == "v":
                        self.send(packet("v", c.console_version))
                    elif k:
                        with c.lock:
                            self.entry = c.key(k[0], self.entry)
                            c.log("console key " + k[0])
                        self.send(packet("b", k[0]))
                        self.show()
                        if k[0] == "F":
                            self.report_file()
                        threading.Timer(0.5, self.release).start()
            except OSError:
                pass
            finally:
                with c.lock:
                    self.entry = None
                    if self.connection in c.console_links:
                        c.console_links.remove(self.connection)
                    c.log("console link closed")
                if self.back:
                    self.back.close()
    return Handler


def line_server(controller, handle):
    class Handler(socketserver.StreamRequestHandler):
        def handle(self):
            for raw in self.rfile:
                line = raw.decode("utf-8", "replace").rstrip("\r\n")
                with controller.lock:
                    reply = handle(line)
                self.wfile.write((reply + "\r\n").encode("utf-8"))
    return Handler


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--ip", default="127.0.0.2")
    p.add_argument("--n1", default="A2M0415")
    p.add_argument("--n2", default="7C1E93")
    p.add_argument("--os-channel", default="Release")
    p.add_argument("--version", default="5.322")
    p.add_argument("--console-version", default="2.14")
    p.add_argument("--device-name", default="ALNORIO-A2M")
    p.add_argument("--name", default="Router 1")
    p.add_argument("--share", default=".", help="folder for the hdd1 share's files")
    p.add_argument("--nc", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "Part.nc"))
    args = p.parse_args()
    c = Controller(args)
    servers = [Server((args.ip, 2000), line_server(c, c.smb)),
               Server((args.ip, 1028), line_server(c, c.command)),
               Server((args.ip, 1031), console_link(c)),
               Server((args.ip, 1033), line_server(c, c.simulation))]
    threading.Thread(target=c.run, daemon=True).start()
    for s in servers[1:]:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    print("ALNORIO controller stand-in on", args.ip, flush=True)
    servers[0].serve_forever()


if __name__ == "__main__":
    main()
