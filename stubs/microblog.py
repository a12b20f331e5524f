#!/usr/bin/env python3
"""Stand-in for the microblog sites' APIs that SendMessageClass posts to, which can't be reached here.
The program reaches it through the http_proxy setting, so no address in the program changes: each
request arrives with its absolute URL and its HTTP Basic credentials.

Usage: microblog.py PORT ACCOUNTS   listens on 127.0.0.1:PORT; ACCOUNTS has one 'host user password'
a line ('#' starts a comment). Prints one line a post that it accepted: host, user, text, picture size.
"""
import base64
import email
import sys
import threading
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

# host -> (path of a text post, path of a post with a picture, form field of the text)
SITES = {
    "api.t.sina.com.cn": ("/statuses/update.xml", "/statuses/upload.xml", "status"),
    "api.t.sohu.com": ("/statuses/update.xml", "/statuses/upload.xml", "status"),
    "api.minicloud.com.cn": ("/statuses/update.xml", None, "content"),
    "api.follow5.com": ("/api/statuses/update.xml", None, "status"),
    "api.zuosa.com": ("/statuses/update.xml", None, "status"),
    "api.t.cnfol.com": ("/statuses/update.xml", None, "status"),
    "api.9911.com": ("/statuses/update.xml", None, "status"),
    "api.renjian.com": ("/statuses/update.xml", None, "text"),
    "leihou.com": ("/statuses/update.xml", None, "status"),
}

accounts = set()
posts = []  # (host, user, text, picture bytes) of each post accepted
lock = threading.Lock()


def read_multipart(content_type, body):
    """Returns the status and the picture of a multipart/form-data body."""
    message = email.message_from_bytes(b"Content-Type: " + content_type.encode() + b"\r\n\r\n" + body)
    fields = {}
    for part in message.get_payload():
        fields[part.get_param("name", header="content-disposition")] = part.get_payload(decode=True)
    return fields.get("status", b"").decode("utf-8"), fields.get("pic", b"")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, code, text):
        data = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        site = SITES.get(host)
        if site is None or url.path not in site[:2]:
            return self.answer(404, "<error>not found</error>")
        try:
            scheme, _, token = self.headers.get("Authorization", "").partition(" ")
            user, _, password = base64.b64decode(token).decode("utf-8").partition(":")
        except ValueError:
            scheme, user, password = "", "", ""
        if scheme != "Basic" or (host, user, password) not in accounts:
            return self.answer(401, "<error>wrong user name or password</error>")
        if url.path == site[1]:
            text, picture = read_multipart(self.headers.get("Content-Type", ""), body)
            if host == "api.t.sohu.com":
                text = urllib.parse.unquote_plus(text)
        else:
            form = urllib.parse.parse_qs(body.decode("ascii"))
            text, picture = form.get(site[2], [""])[0], b""
        if not text.strip():
            return self.answer(400, "<error>empty status</error>")
        with lock:
            if host == "leihou.com" and any(p[:3] == (host, user, text) for p in posts):
                return self.answer(400, "<error>repeated status</error>")
            posts.append((host, user, text, picture))
        print("POST %s %s %r %d" % (host, user, text, len(picture)), flush=True)
        self.answer(200, "<status><text>%s</text><user>%s</user><result>true</result></status>"
                    % (escape(text), escape(user)))

    def log_message(self, format, *args):
        pass


def main():
    port, accounts_file = int(sys.argv[1]), sys.argv[2]
    with open(accounts_file, encoding="utf-8") as f:
        for line in f:
            fields = line.split("#")[0].split()
            if len(fields) == 3:
                accounts.add(tuple(fields))
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("listening on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
