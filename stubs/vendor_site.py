#!/usr/bin/python3
# Stand-in for the vendor's web site and licence server (http://software.example/ftpbackup/...),
# which this machine lacks. Not the real server: it ALWAYS REFUSES a licence.
#   any POST  -> Base64 of the url-encoded text "ERROR|<message with DENY>"
#                (GB2312 for reg*/active*.php, which LicenseForm decodes so; UTF-8 otherwise, as checkLicense decodes)
#   GET .../ftpbackup/program/version.txt -> the contents of VERSION_FILE
#                (lines "[VERSION]", program name, build yyyyMMdd, expire yyyy-MM-dd joined by \r\n); 404 if none
#   anything else -> 404
# It answers proxy-style requests (absolute URI in the request line), so a run points the program at it with
#   http_proxy=http://127.0.0.1:PORT   (Mono's WebClient follows it; the program keeps the vendor's addresses)
# Usage: /usr/bin/python3 stubs/vendor_site.py PORT [VERSION_FILE]     (standard library only)
import base64
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

REFUSAL = "ERROR|此注册码无效，不予注册 DENY"
VERSION_FILE = sys.argv[2] if len(sys.argv) > 2 else None


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body, ctype="text/plain"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        path = urllib.parse.urlsplit(self.path).path
        name = path.rsplit("/", 1)[-1]
        enc = "gb2312" if name.startswith(("reg", "active")) else "utf-8"
        text = urllib.parse.quote(REFUSAL, safe="", encoding=enc)
        self.reply(200, base64.b64encode(text.encode("ascii")))

    def do_GET(self):
        path = urllib.parse.urlsplit(self.path).path
        if path.endswith("/ftpbackup/program/version.txt") and VERSION_FILE:
            try:
                with open(VERSION_FILE, "rb") as f:
                    return self.reply(200, f.read())
            except OSError:
                pass
        self.reply(404, b"Not Found")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
