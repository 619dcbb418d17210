#!/usr/bin/env python3
"""Stand-in for the ALNORIO CNC controller (a device): a small TCP server on a loopback address.

Port 2000 (SMB settings, one reply line per request line):
  SMB Settings~Read                  -> DOMAIN=<name>:<W|D>[~WINS=<ip>]~DNS=<ip>~<n1>~<n2>
  SMB Settings~Write~<a^b^...>       -> stores the items -> OK
  SMB Settings~AuthFile~Validate     -> "Auth File Valid" once an auth file was written
  SMB Settings~AuthFile~Write~<data> -> stores the auth file -> OK
  OSChannel                          -> the OS channel
Port 1028 (command port): V -> OS version, C -> <ip>~<device name>~<name>,
  B -> True/False (another console link open), X -> drops that link, R~name -> renames.
"""
import argparse
import socket
import socketserver
import threading


class Controller:
    def __init__(self, args):
        self.ip = args.ip
        self.lock = threading.Lock()
        self.settings = {"DOMAIN": "WORKGROUP:W", "DNS": "127.0.0.53"}
        self.auth_file = None
        self.n1, self.n2 = args.n1, args.n2
        self.os_channel = args.os_channel
        self.version = args.version
        self.device_name = args.device_name
        self.name = args.name
        self.console_links = []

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
            return "Auth File Valid" if self.auth_file else "Auth File Not Found"
        if line.startswith("SMB Settings~AuthFile~Write~"):
            data = line[len("SMB Settings~AuthFile~Write~"):]
            if not data:
                return "ERROR"
            self.auth_file = data
            return "OK"
        if line == "OSChannel":
            return self.os_channel
        return "ERROR"

    def command(self, line):
        if line == "V":
            return self.version
        if line == "C":
            return "~".join([self.ip, self.device_name, self.name])
        if line == "B":
            return "True" if self.console_links else "False"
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
            return "OK"
        return "ERROR"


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
    p.add_argument("--device-name", default="ALNORIO-A2M")
    p.add_argument("--name", default="Router 1")
    args = p.parse_args()
    c = Controller(args)
    servers = [Server((args.ip, 2000), line_server(c, c.smb)),
               Server((args.ip, 1028), line_server(c, c.command))]
    for s in servers[1:]:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    print("ALNORIO controller stand-in on", args.ip, flush=True)
    servers[0].serve_forever()


if __name__ == "__main__":
    main()
