#!/usr/bin/env python3
"""Stand-in update server (stub, not the real one) for the update check, the site link and messages to the author.

Serves files (version.txt, DbfEditor.exe, ...) from the folder given at start and appends each
message posted to /message to messages.txt in that folder.
Usage: python3 stubs/update_server.py FOLDER PORT   (listens on 127.0.0.1 only)
"""
import http.server, os, sys, urllib.parse

folder, port = sys.argv[1], int(sys.argv[2])


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=folder, **kwargs)

    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        fields = urllib.parse.parse_qs(data)
        with open(os.path.join(folder, "messages.txt"), "a", encoding="utf-8") as f:
            f.write("%s\t%s\n" % (fields.get("version", [""])[0], fields.get("text", [""])[0].replace("\n", " ")))
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b"OK")


http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
