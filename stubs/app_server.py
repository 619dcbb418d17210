#!/usr/bin/env python3
"""Stands in for the App Manager's application server appserver.example (TCP, port 8050).

One line a request, many requests a link, many links at once:
  PRITATRA Client App Connect Request   -> Access Granted
  Get App List                          -> <app>~<app>~...
  Check App <name, lower, no spaces>    -> true (needs an access code) / false
  Check Tech Access <system code>       -> false (no technician access)
  [multipleDownload ]install <App> <code> <system code> <version> <country>
      -> Denied~<why>, or Accepted~<file name>~<size>~<activation key>; after the client's
         "Ready" line, the zip's bytes (the same zips as apps_site.py, newest version).
  Register Code <App> <code> [Cut]      -> Registered: only the tests send it; no code is known
                                           otherwise, so a real install request is refused. With Cut,
                                           that install is accepted but the link drops at "Ready".
"""
import argparse, hashlib, os, socketserver, sys, threading

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import apps_site  # noqa: E402

codes = set()
cuts = set()
lock = threading.Lock()


def install(words):
    if len(words) != 6:
        return "Denied~Malformed install request", None
    _, app_ns, code, system, _, _ = words
    app = next((a for a in apps_site.APPS if apps_site.nospace(a) == app_ns), None)
    if app is None:
        return "Denied~Unknown app " + app_ns, None
    with lock:
        known = (app_ns, code) in codes
        cut = (app_ns, code) in cuts
    if apps_site.APPS[app] and not known:
        return "Denied~The access code is not valid for " + app, None
    version = apps_site.VERSIONS[-1]
    data = apps_site.app_zip(app, version)
    key = hashlib.sha1(("%s~%s~%s" % (app_ns, code, system)).encode()).hexdigest()[:16].upper()
    return "Accepted~%s_%s.zip~%d~%s" % (app_ns, version, len(data), key), b"" if cut else data


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        pending = None
        for raw in self.rfile:
            line = raw.decode("utf-8", "replace").strip()
            words = line.split()
            if pending is not None and line == "Ready":
                if not pending:
                    return
                self.wfile.write(pending)
                pending = None
                continue
            pending = None
            if line == "PRITATRA Client App Connect Request":
                reply = "Access Granted"
            elif line == "Get App List":
                reply = "~".join(apps_site.APPS)
            elif line.startswith("Check App "):
                name = line[len("Check App "):]
                app = next((a for a in apps_site.APPS if apps_site.nospace(a).lower() == name), None)
                reply = "false" if app and not apps_site.APPS[app] else "true"
            elif line.startswith("Check Tech Access"):
                reply = "false"
            elif words[:2] == ["Register", "Code"] and (len(words) == 4 or words[4:] == ["Cut"]):
                with lock:
                    codes.add((words[2], words[3]))
                    if len(words) == 5:
                        cuts.add((words[2], words[3]))
                reply = "Registered"
            elif words[:1] == ["install"] or words[:2] == ["multipleDownload", "install"]:
                reply, pending = install(words[-6:] if words[0] == "multipleDownload" else words)
            else:
                reply = "Unknown Request"
            self.wfile.write((reply + "\r\n").encode())
            self.wfile.flush()


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--ip", default="127.0.0.4")
    parser.add_argument("--setup", default=apps_site.SETUP)
    args = parser.parse_args()
    apps_site.SETUP = args.setup
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    socketserver.ThreadingTCPServer((args.ip, 8050), Handler).serve_forever()


if __name__ == "__main__":
    main()
