#!/usr/bin/env python3
"""Stand-in for the Portal's licence service, which cannot be had here.
Listens on 127.0.0.1 at the port given as its argument and refuses every application ID:
HTTP 403 with a one-line reason. It never accepts."""
import http.server, sys, urllib.parse


class Refuse(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        query = urllib.parse.parse_qs(urllib.parse.urlparse(self.path).query)
        reason = 'Application ID %s is registered to another installation.' % query.get('applicationId', ['(none)'])[0]
        body = reason.encode()
        self.send_response(403)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(('127.0.0.1', int(sys.argv[1])), Refuse).serve_forever()
