#!/usr/bin/env python3
# A small stand-in of OLX's web API, for running and testing the plug-in where OLX can't be reached:
# the search and seller endpoints, served from olx.json on 127.0.0.1 at the port given as argument.
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

DATA = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "olx.json")))
PAGE_SIZE = 4


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        args = parse_qs(url.query)
        user = url.path[len("/api/users/"):]
        if url.path == "/api/relevance/v4/search":
            query = args.get("query", [""])[0].lower()
            page = int(args.get("page", ["1"])[0])
            ads = [ad for ad in DATA["ads"] if query in ad["title"].lower()]
            self.answer(200, {"data": ads[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]})
        elif url.path.startswith("/api/users/") and user in DATA["users"]:
            self.answer(200, {"data": DATA["users"][user]})
        else:
            self.answer(404, {"error": "not found"})

    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
