#!/usr/bin/env python3
"""Stands in for the opt-in web service that frmUpdate, ConfigChecker, the link command and
WebApiHelper call over HTTP. It serves, on 127.0.0.1, from a JSON data file (read on every request):

  GET /api/optin/<account>             -> {"RecordIDs": [...]}  the account's subscribers (frmUpdate's list)
  GET /api/optin/<account>?uid=<id>    -> {"guid", "Accepted", "DateSubmitted"}  one subscriber
  GET /                                -> {"service": ...}  the base address itself

The paths are WebServiceConstants.URL_OptinCheck and Param_UID. The account check (ConfigChecker,
the link command) and WebApiHelper's login page use hidden paths, which are empty, so they ask for
the base address: it answers 200, which says the service is there but cannot tell the account apart.
Anything else is 404. Usage: optin_service.py [--port 8085] [--data optin-data.json] [--until-stdin-closes]; with
--port 0 it takes a free port. The first line on stdout is "listening on http://127.0.0.1:<port>/".
With --until-stdin-closes it stops when its standard input closes (so a test's service ends with it).
"""
import argparse
import json
import os
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

PREFIX = "/api/optin/"


def load(path):
    with open(path, encoding="utf-8") as f:
        return json.load(f).get("accounts", {})


class Handler(BaseHTTPRequestHandler):
    data_file = None

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path == "/":
            return self.reply(200, {"service": "opt-in service stand-in"})
        if not url.path.startswith(PREFIX):
            return self.reply(404, {"error": "unknown path"})
        account = load(self.data_file).get(unquote(url.path[len(PREFIX):]))
        if account is None:
            return self.reply(404, {"error": "unknown account"})
        subscribers = account.get("subscribers", [])
        uid = parse_qs(url.query).get("uid")
        if uid is None:
            return self.reply(200, {"RecordIDs": [s["id"] for s in subscribers]})
        for s in subscribers:
            if s["id"].lower() == uid[0].lower():
                return self.reply(200, {"guid": s["id"], "Accepted": bool(s.get("accepted")),
                                        "DateSubmitted": s.get("dateSubmitted", "0001-01-01T00:00:00")})
        return self.reply(404, {"error": "unknown subscriber"})

    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        print("%s %s" % (self.address_string(), fmt % args), flush=True)


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description="Opt-in web service stand-in")
    parser.add_argument("--port", type=int, default=8085)
    parser.add_argument("--data", default=os.path.join(here, "optin-data.json"))
    parser.add_argument("--until-stdin-closes", action="store_true")
    args = parser.parse_args()
    Handler.data_file = os.path.abspath(args.data)
    load(Handler.data_file)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    if args.until_stdin_closes:
        threading.Thread(target=lambda: (sys.stdin.read(), server.shutdown()), daemon=True).start()
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    server.server_close()


if __name__ == "__main__":
    sys.exit(main())
