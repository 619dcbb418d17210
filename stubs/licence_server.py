#!/usr/bin/env python3
"""Stand-in for the licence server (licence.example): POST /scripts/check_licence.php.
It always refuses: the reply is "<code>~<reason>" with the service-error code -1."""
import argparse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path.split("?")[0] == "/scripts/check_licence.php":
            self.reply(200, "-1~No licence is available for this machine.")
        else:
            self.reply(404, "Not found")

    def reply(self, status, body):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--ip", default="127.0.0.3")
    args = p.parse_args()
    ThreadingHTTPServer((args.ip, 80), Handler).serve_forever()


if __name__ == "__main__":
    main()
