#!/usr/bin/env python3
"""Stands in for the public-IP echo ipecho.net (HTTP, port 80): GET /plain answers the caller's address."""
import argparse, http.server, socketserver


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path != "/plain":
            self.send_error(404)
            return
        body = self.client_address[0].encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--ip", default="127.0.0.6")
    args = parser.parse_args()
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer((args.ip, 80), Handler).serve_forever()


if __name__ == "__main__":
    main()
