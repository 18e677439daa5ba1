#!/usr/bin/env python3
# Stand-in for the mail server that EmailMessageManage sends feedback and crash reports through
# (smtp.exmail.qq.com, port 25; point that name at this machine, e.g. in /etc/hosts). It speaks
# EHLO, STARTTLS (with the given certificate, which the client must trust), AUTH LOGIN, MAIL, RCPT,
# DATA, RSET, NOOP, QUIT, and keeps each message as <dir>/<n>.eml: its envelope lines first, then
# the message as it arrived. Any login is accepted. cert.pem/key.pem beside it: a self-signed
# certificate for that name made for this stand-in (2000-2100); Mono trusts it after
# cert-sync --user cert.pem.
# Usage: python3 smtp_server.py port cert.pem key.pem dir
import os
import socketserver
import ssl
import sys
import threading

port, cert, key, outdir = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
# Mono's SmtpClient offers only TLS 1.0 when ServicePointManager is left at SystemDefault.
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
lock = threading.Lock()


class Session(socketserver.BaseRequestHandler):
    def handle(self):
        sock = self.request
        f = sock.makefile("rwb")
        tls, sender, rcpts = False, "", []

        def reply(text):
            f.write((text + "\r\n").encode())
            f.flush()

        reply("220 stand-in ESMTP")
        while True:
            line = f.readline()
            if not line:
                return
            cmd = line.decode("latin-1").strip()
            verb = cmd.split(" ")[0].upper()
            if verb in ("EHLO", "HELO"):
                reply("250-stand-in\r\n" + ("" if tls else "250-STARTTLS\r\n") + "250 AUTH LOGIN")
            elif verb == "STARTTLS" and not tls:
                reply("220 ready to start TLS")
                sock = context.wrap_socket(sock, server_side=True)
                f, tls = sock.makefile("rwb"), True
            elif verb == "AUTH" and cmd.upper().startswith("AUTH LOGIN"):
                reply("334 VXNlcm5hbWU6")
                f.readline()
                reply("334 UGFzc3dvcmQ6")
                f.readline()
                reply("235 authenticated")
            elif verb == "MAIL":
                sender, rcpts = cmd[10:].strip(), []
                reply("250 ok")
            elif verb == "RCPT":
                rcpts.append(cmd[8:].strip())
                reply("250 ok")
            elif verb == "DATA":
                reply("354 end with <CRLF>.<CRLF>")
                data = []
                for row in iter(f.readline, b""):
                    if row.rstrip(b"\r\n") == b".":
                        break
                    data.append(row[1:] if row.startswith(b"..") else row)
                with lock:
                    n = len(os.listdir(outdir)) + 1
                    path = os.path.join(outdir, "%d.eml" % n)
                    with open(path + ".part", "wb") as out:
                        out.write(("X-Mail-From: %s\r\nX-Rcpt-To: %s\r\n" % (sender, ",".join(rcpts))).encode())
                        out.write(b"".join(data))
                    os.rename(path + ".part", path)
                reply("250 queued as %d" % n)
            elif verb in ("RSET", "NOOP"):
                reply("250 ok")
            elif verb == "QUIT":
                reply("221 bye")
                return
            else:
                reply("502 command not implemented")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


Server(("127.0.0.1", port), Session).serve_forever()
