#!/usr/bin/env python3
# Stand-in for the maker's update server, which is not reachable here: serves the version
# document files/versions.xml that Calmedor's version check reads, on 127.0.0.1 only.
# Start: stubs/update-server/serve.py [port]   (8470 is the port of the program's default update url)
import functools, http.server, os, sys

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8470
folder = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'files')
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=folder)
http.server.ThreadingHTTPServer(('127.0.0.1', port), handler).serve_forever()
