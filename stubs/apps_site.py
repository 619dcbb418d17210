#!/usr/bin/env python3
"""Stands in for the installers web site apps.example (HTTP, port 80) of the App Manager.

Serves the HTML listings /ALNORIOAppInstallers/<App>/ (one <a href=...>App_1.25.zip</a> a line) of every app
and /ALNORIOAppInstallers/AppManager/Archive/, the zips they list of the apps that need no access code and of
the App Manager (the others come only through app_server.py, behind an access code), and
/generalFiles/GeoIPCountry.csv. POST /ALNORIOAppInstallers/<App>/ with a version ("1.30") lists that version
of the app too, until a POST with an empty body (only the tests send it).
Each app zip holds setup.exe: a copy of the installer stand-in bin/AppSetup.exe (stubs/AppSetup)
with the app's name and the zip's version written into it. app_server.py uses the same catalogue.
"""
import argparse, http.server, io, socketserver, zipfile

# name -> whether the application server asks for an access code
APPS = {"AVS": False, "File Manager": False, "Inverter Manager": True,
        "Origins Manager": True, "Tools Manager": True, "Zone Manager": True}
VERSIONS = ["1.1", "1.25"]
EXTRA = {}  # app without spaces -> the version a test added
APP_MANAGER_VERSIONS = ["1.1", "1.3"]
GEOIP = ('"1.0.0.0","1.0.0.255","16777216","16777471","AU","Australia"\n'
         '"127.0.0.0","127.0.0.255","2130706432","2130706687","CA","Canada"\n'
         '"127.0.1.0","127.0.1.255","2130706688","2130706943","AU","Australia"\n'
         '"127.0.2.128","127.0.3.127","2130707072","2130707327","NZ","New Zealand"\n')
SETUP = "bin/AppSetup.exe"


def nospace(app):
    return app.replace(" ", "")


def setup_exe(app, version):
    """The installer stand-in with the app's name and version ("1.25", "1.10") written into it."""
    data = open(SETUP, "rb").read()
    if app:
        data = data.replace("@APP-NAME@@@@@@@@@@@@@@@@@@@@@@@".encode("utf-16-le"), app.ljust(32).encode("utf-16-le"))
    return data.replace("0.00".encode("utf-16-le"), ("%.2f" % float(version)).encode("utf-16-le"))


def app_zip(app, version):
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
        z.writestr("setup.exe", setup_exe(app, version))
    return buf.getvalue()


def listing(names):
    return "<html><body>\n" + "".join('<a href="%s">%s</a>\n' % (n, n) for n in names) + "</body></html>\n"


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = self.path.split("?")[0]
        parts = [p for p in path.split("/") if p]
        body, kind = None, "text/html"
        if path == "/generalFiles/GeoIPCountry.csv":
            body, kind = GEOIP.encode(), "text/csv"
        elif parts[:3] == ["ALNORIOAppInstallers", "AppManager", "Archive"]:
            names = ["AppManager_%s.zip" % v for v in APP_MANAGER_VERSIONS]
            if len(parts) == 3:
                body = listing(names).encode()
            elif len(parts) == 4 and parts[3] in names:
                body, kind = app_zip(None, parts[3][11:-4]), "application/zip"
        elif parts[:1] == ["ALNORIOAppInstallers"] and len(parts) in (2, 3):
            app = next((a for a in APPS if nospace(a) == parts[1]), None)
            names = ["%s_%s.zip" % (parts[1], v) for v in VERSIONS + EXTRA.get(parts[1], [])]
            if app and len(parts) == 2:
                body = listing(names).encode()
            elif app and not APPS[app] and parts[2] in names:
                body, kind = app_zip(app, parts[2][len(parts[1]) + 1:-4]), "application/zip"
        if body is None:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        parts = [p for p in self.path.split("/") if p]
        version = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode().strip()
        if parts[:1] != ["ALNORIOAppInstallers"] or len(parts) != 2:
            self.send_error(404)
            return
        EXTRA[parts[1]] = [version] if version else []
        self.send_response(200)
        self.send_header("Content-Length", "0")
        self.end_headers()


def main():
    global SETUP
    parser = argparse.ArgumentParser()
    parser.add_argument("--ip", default="127.0.0.5")
    parser.add_argument("--setup", default=SETUP)
    args = parser.parse_args()
    SETUP = args.setup
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer((args.ip, 80), Handler).serve_forever()


if __name__ == "__main__":
    main()
