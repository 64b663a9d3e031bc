#!/usr/bin/env python3
# Stand-in for the maker's web server, as the program calls it (through the ServerAddress setting):
#   GET  .../LatestVersionCheckerV2.cgi?keycode=...  answers the version line given at start,
#        "<version>,<url>" (MainForm.LatestVersionCheck);
#   POST .../MailRedirect.cgi  (online user registration, ActivationOnlineForm) is always refused
#        with 403, so online activation never succeeds here.
# Usage: python3 stubs/WebServer/server.py --port 8090 --version "300,http://127.0.0.1:8090/download"
import argparse
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    version_line = ""

    def do_GET(self):
        if self.path.split("?")[0].endswith("/LatestVersionCheckerV2.cgi"):
            body = self.version_line.encode("utf-8")
            self.send_response(200)
            self.send_header("Content-Type", "text/plain; charset=utf-8")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)
        else:
            self.send_error(404)

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        self.send_error(403 if self.path.split("?")[0].endswith("/MailRedirect.cgi") else 404)


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the maker's web server")
    parser.add_argument("--port", type=int, required=True)
    parser.add_argument("--version", required=True, help='version answer, "<version>,<url>"')
    args = parser.parse_args()
    Handler.version_line = args.version
    HTTPServer(("127.0.0.1", args.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
