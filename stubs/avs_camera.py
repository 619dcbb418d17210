#!/usr/bin/env python3
"""Stand-in for the AVS network camera (a device): an HTTP server on port 80.

Every request is challenged with HTTP Digest (MD5, qop auth, a fresh nonce each time) and the answer is
checked for root/root or a user added through /axis-cgi/pwdgrp.cgi?action=add&user=..&pwd=...
/axis-cgi/param.cgi?action=list&group=G -> "G=<value>" for a parameter it holds, else a line without "=";
action=update&G=v stores v -> "OK".  /axis-cgi/mjpg/video.cgi is an endless multipart MJPEG stream of
pictures it draws itself (sky, ground, an arrow pointing up, a marker moving along), sized by the stored
resolution, turned by the stored rotation, at the stored frame rate; like the camera it needs no login
once System.BoaProtViewer is "anonymous".  JPEGs are written here with a baseline encoder that keeps
only each 8x8 block's mean colour (no pip packages needed)."""
import argparse, hashlib, re, secrets, time
from functools import lru_cache
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PARAMS = {
    "Properties.System.SerialNumber": "AVSCAM0000427",
    "ImageSource.I0.Sensor.Exposure": "auto",
    "Image.I0.Appearance.Resolution": "1280x960",
    "Image.I0.Stream.FPS": "30",
    "Image.I0.Appearance.Rotation": "0",
    "Network.RTSP.ProtViewer": "password",
    "System.BoaProtViewer": "password",
}
USERS = {"root": "root"}
NONCES = set()
REALM = "AVS camera"


def md5(text):
    return hashlib.md5(text.encode()).hexdigest()


# --- JPEG: one DC coefficient per block, AC table holding only end-of-block --------------------------
DC_BITS = [0, 1, 5, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0]  # standard luminance DC table, symbols 0..11


def dc_codes():
    codes, code = [], 0
    for length, n in enumerate(DC_BITS, 1):
        for _ in range(n):
            codes.append(format(code, "0%db" % length))
            code += 1
        code <<= 1
    table = {}
    for diff in range(-2047, 2048):
        size = abs(diff).bit_length()
        bits = format(diff if diff >= 0 else diff + (1 << size) - 1, "0%db" % size) if size else ""
        table[diff] = codes[size] + bits + "0"  # "0" is end-of-block in the AC table below
    return table


DC = dc_codes()


def segment(marker, body):
    return bytes([0xFF, marker]) + (len(body) + 2).to_bytes(2, "big") + body


def jpeg(width, height, blocks):
    """blocks: (Y, Cb, Cr) per 8x8 block, rows of ceil(width/8)."""
    head = segment(0xDB, bytes([0, 8] + [1] * 63))
    head += segment(0xC0, bytes([8]) + height.to_bytes(2, "big") + width.to_bytes(2, "big") + bytes([3, 1, 0x11, 0, 2, 0x11, 0, 3, 0x11, 0]))
    head += segment(0xC4, bytes([0x00] + DC_BITS + list(range(12)) + [0x10, 1] + [0] * 15 + [0]))
    head += segment(0xDA, bytes([3, 1, 0, 2, 0, 3, 0, 0, 63, 0]))
    pred, bits = [0, 0, 0], []
    for block in blocks:
        for c in range(3):
            value = block[c] - 128  # quantised DC of a flat block (quantiser 8)
            bits.append(DC[value - pred[c]])
            pred[c] = value
    s = "".join(bits)
    s += "1" * (-len(s) % 8)
    data = int(s, 2).to_bytes(len(s) // 8, "big").replace(b"\xff", b"\xff\x00")
    return b"\xff\xd8" + head + data + b"\xff\xd9"


def ycc(r, g, b):
    y = 0.299 * r + 0.587 * g + 0.114 * b
    return (round(y), round(128 + 0.564 * (b - y)), round(128 + 0.713 * (r - y)))


SKY, GROUND, ARROW, MARK = ycc(90, 150, 230), ycc(60, 140, 50), ycc(250, 220, 40), ycc(220, 30, 30)


@lru_cache(maxsize=8)
def scene(bw, bh, rotation):
    """The still picture, block by block, turned by rotation degrees."""
    out = []
    for y in range(bh):
        for x in range(bw):
            u, v = (x + 0.5) / bw, (y + 0.5) / bh
            u, v = {90: (v, 1 - u), 180: (1 - u, 1 - v), 270: (1 - v, u)}.get(rotation, (u, v))
            d = abs(u - 0.5)
            arrow = (0.2 <= v < 0.45 and d < (v - 0.2) * 0.8) or (0.45 <= v < 0.8 and d < 0.05)
            out.append(ARROW if arrow else SKY if v < 0.5 else GROUND)
    return out


def frame(n):
    w, h = (int(x) for x in PARAMS["Image.I0.Appearance.Resolution"].split("x"))
    rotation = int(PARAMS["Image.I0.Appearance.Rotation"]) % 360
    bw, bh = (w + 7) // 8, (h + 7) // 8
    blocks = list(scene(bw, bh, rotation))
    x = n % bw  # the marker walks along the top or bottom row, whichever is the picture's bottom
    y = 0 if rotation == 180 else bh - 1
    blocks[y * bw + (bw - 1 - x if rotation == 180 else x)] = MARK
    return jpeg(w, h, blocks)


class Camera(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if url.path == "/axis-cgi/mjpg/video.cgi" and PARAMS["System.BoaProtViewer"] == "anonymous":
            return self.stream()
        if not self.authorized():
            return self.challenge()
        if url.path == "/axis-cgi/param.cgi" and query.get("action") == "list":
            group = query.get("group", "")
            if group in PARAMS:
                return self.reply(200, "%s=%s\n" % (group, PARAMS[group]))
            return self.reply(200, "# %s: no such parameter on this camera\n" % group)
        if url.path == "/axis-cgi/param.cgi" and query.get("action") == "update":
            for name, value in query.items():
                if name != "action":
                    if name not in PARAMS:
                        return self.reply(200, "# %s not stored: no such parameter (asked for %s)\n" % (name, value))
                    PARAMS[name] = value
            return self.reply(200, "OK\n")
        if url.path == "/axis-cgi/pwdgrp.cgi" and query.get("action") == "add" and query.get("user"):
            USERS[query["user"]] = query.get("pwd", "")
            return self.reply(200, "user %s added\n" % query["user"])
        if url.path == "/axis-cgi/mjpg/video.cgi":
            return self.stream()
        self.reply(404, "Not found\n")

    def authorized(self):
        header = self.headers.get("Authorization", "")
        if not header.startswith("Digest "):
            return False
        f = {k: a or b for k, a, b in re.findall(r'(\w+)=(?:"([^"]*)"|([^,\s]*))', header)}
        user = f.get("username")
        if user not in USERS or f.get("nonce") not in NONCES or f.get("uri") != self.path or f.get("realm") != REALM:
            return False
        ha1 = md5("%s:%s:%s" % (user, REALM, USERS[user]))
        ha2 = md5("GET:" + f["uri"])
        return f.get("response") == md5(":".join([ha1, f["nonce"], f.get("nc", ""), f.get("cnonce", ""), "auth", ha2]))

    def challenge(self):
        nonce = secrets.token_hex(16)
        NONCES.add(nonce)
        self.reply(401, "Unauthorized\n", ('WWW-Authenticate', 'Digest realm="%s", nonce="%s", algorithm=MD5, qop="auth"' % (REALM, nonce)))

    def stream(self):
        self.send_response(200)
        self.send_header("Content-Type", "multipart/x-mixed-replace; boundary=frame")
        self.end_headers()
        n = 0
        try:
            while True:
                data = frame(n)
                self.wfile.write(b"--frame\r\nContent-Type: image/jpeg\r\nContent-Length: %d\r\n\r\n" % len(data) + data + b"\r\n")
                n += 1
                time.sleep(1 / (int(PARAMS["Image.I0.Stream.FPS"]) or 30))
        except OSError:
            pass  # the viewer went away

    def reply(self, status, body, *headers):
        data = body.encode()
        self.send_response(status)
        for name, value in headers:
            self.send_header(name, value)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--ip", default="127.0.0.7")
    args = p.parse_args()
    ThreadingHTTPServer.daemon_threads = True
    ThreadingHTTPServer((args.ip, 80), Camera).serve_forever()


if __name__ == "__main__":
    main()
