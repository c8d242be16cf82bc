# Local stand-in for the game's web services, which cannot be reached from here:
# the signboard page, the Pollux user sign-in service (takeover_status), the
# launcher version check and the signed launcher update manifest.
# Standard library only. Run: python3 stubs/server.py  (runs until killed)
#
# Env: LAUNCHER_STUB_PORT (8086), LAUNCHER_SIGNIN_STATUS (force a status for valid
# tickets), LAUNCHER_MIN_VERSION, LAUNCHER_UPDATE_MESSAGE, LAUNCHER_UPDATE_DIR
# (./update beside this file), LAUNCHER_UPDATE_VERSION, LAUNCHER_UPDATE_NOTES,
# LAUNCHER_UPDATE_KEY (YOUR_SIGNING_KEY), LAUNCHER_UPDATE_TAMPER=1 (flip last byte).
import hashlib
import hmac
import json
import os
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import quote, unquote, urlsplit

PORT = int(os.environ.get("LAUNCHER_STUB_PORT", "8086"))
BASE = f"http://127.0.0.1:{PORT}"
HERE = os.path.dirname(os.path.abspath(__file__))
REASONS = {600: "Device ID Error", 601: "Device Status Error",
           605: "User No Use Or Session Error", 606: "User No Battle Licence Error"}
HEX = set("0123456789abcdefABCDEF")


def page(title, text):
    return (f"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title>"
            f"</head><body><h1>{title}</h1><p>{text}</p></body></html>")


HTML = {
    "/signboard": page("Signboard", "Served by the local stand-in server."),
    "/hubs/top": page("Top", "Hub top page, served by the local stand-in server."),
    "/hubs/announcements": page("Announcements", "No announcements (local stand-in)."),
    "/launcher/download": page("Launcher download", "No download here (local stand-in)."),
}


def update_dir():
    return os.path.realpath(os.environ.get("LAUNCHER_UPDATE_DIR") or os.path.join(HERE, "update"))


def update_files(root):
    """Relative paths (forward slashes) of regular non-dot files under root, sorted."""
    found = []
    for dirpath, dirnames, filenames in os.walk(root):
        dirnames[:] = [d for d in dirnames if not d.startswith(".")]
        for name in filenames:
            full = os.path.join(dirpath, name)
            if not name.startswith(".") and os.path.isfile(full):
                found.append(os.path.relpath(full, root).replace(os.sep, "/"))
    return sorted(found)


def envelope():
    root, files = update_dir(), []
    for rel in update_files(root):
        with open(os.path.join(root, rel), "rb") as f:
            data = f.read()
        files.append({"path": rel, "sha256": hashlib.sha256(data).hexdigest(), "size": len(data),
                      "url": f"{BASE}/launcher/files/{quote(rel)}"})
    payload = json.dumps({"version": os.environ.get("LAUNCHER_UPDATE_VERSION", "1.0.0.0"),
                          "files": files, "notes": os.environ.get("LAUNCHER_UPDATE_NOTES", "")})
    key = os.environ.get("LAUNCHER_UPDATE_KEY", "YOUR_SIGNING_KEY").encode("utf-8")
    signature = hmac.new(key, payload.encode("utf-8"), hashlib.sha256).hexdigest()
    return {"payload": payload, "signature": signature}


def parse_ticket(ticket):
    """Return (steamid, expiry) or None when the ticket is malformed."""
    if not isinstance(ticket, str) or not ticket or len(ticket) % 2 or set(ticket) - HEX:
        return None
    try:
        sid, _, exp = bytes.fromhex(ticket).decode("ascii").partition(":")
    except UnicodeDecodeError:
        return None
    if not (sid.isdigit() and exp.isdigit()):
        return None
    return int(sid), int(exp)


def sign_in(body):
    """Return (status, json object) for a takeover_status request body."""
    try:
        ticket = json.loads(body.decode("utf-8")).get("ticket")
    except (ValueError, AttributeError):
        return 400, {"error": "body is not a JSON object"}
    if ticket is None:
        return 400, {"error": "missing ticket"}
    parsed = parse_ticket(ticket)
    if parsed is None:
        return 401, {"error": "malformed ticket"}
    steamid, expiry = parsed
    if expiry < time.time():
        return 401, {"error": "expired ticket"}
    if steamid == 0:
        return 600, {"error": "device id error"}
    try:
        forced = int(os.environ.get("LAUNCHER_SIGNIN_STATUS", ""))
    except ValueError:
        forced = 200
    if forced != 200 and 100 <= forced <= 999:
        return forced, {"error": f"forced status {forced}"}
    return 200, {"UserID": f"{steamid & 0xFFFFFFFF}_{steamid >> 56}"}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def reply(self, status, body, ctype="application/json"):
        if isinstance(body, (dict, list)):
            body = json.dumps(body)
        if isinstance(body, str):
            body = body.encode("utf-8")
            ctype += "; charset=utf-8"
        self.send_response(status, REASONS.get(status) or self.responses.get(status, ("Status",))[0])
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write(f"{self.log_date_time_string()} {self.address_string()} {fmt % args}\n")

    def do_GET(self):
        path = urlsplit(self.path).path
        if path in HTML:
            return self.reply(200, HTML[path], "text/html")
        if path == "/launcher/version":
            return self.reply(200, {"min_version": os.environ.get("LAUNCHER_MIN_VERSION", "1.0.0.0"),
                                    "message": os.environ.get("LAUNCHER_UPDATE_MESSAGE", ""),
                                    "url": f"{BASE}/launcher/download"})
        if path == "/launcher/update.json":
            return self.reply(200, envelope())
        if path.startswith("/launcher/files/"):
            return self.send_file(unquote(path[len("/launcher/files/"):]))
        self.reply(404, {"error": "not found"})

    def send_file(self, rel):
        root = update_dir()
        full = os.path.realpath(os.path.join(root, rel))
        if os.path.commonpath([root, full]) != root:
            return self.reply(403, {"error": "path escapes the update folder"})
        if any(p.startswith(".") for p in rel.replace("\\", "/").split("/")) or not os.path.isfile(full):
            return self.reply(404, {"error": "not found"})
        with open(full, "rb") as f:
            data = f.read()
        if os.environ.get("LAUNCHER_UPDATE_TAMPER") == "1":
            data = data[:-1] + bytes([data[-1] ^ 0xFF]) if data else b"\xff"
        self.reply(200, data, "application/octet-stream")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if urlsplit(self.path).path in ("/pollux/takeover_status", "/dev/pollux/takeover_status"):
            return self.reply(*sign_in(body))
        self.reply(404, {"error": "not found"})


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", PORT), Handler)
    sys.stderr.write(f"launcher stand-in listening on {BASE} (update dir {update_dir()})\n")
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
