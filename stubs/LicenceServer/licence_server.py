#!/usr/bin/env python3
# Stand-in for the licence server that RegisterManage asks (setting LicenceServer in
# VelvaLin.exe.config, http://127.0.0.1:27080/ by default). It confirms no code and issues none:
# every request (register?device=..&code=.., code?device=..) is answered 403 with a refusal.
# Usage: python3 licence_server.py [port]
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        body = "注册码无效：授权服务器未确认该设备".encode("utf-8")
        self.send_response(403)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write("licence server: " + (fmt % args) + "\n")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 27080
    ThreadingHTTPServer(("127.0.0.1", port), Refuse).serve_forever()
