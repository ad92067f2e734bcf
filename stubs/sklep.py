# Stand-in for the online shop's server, which can't be had here: its FTP account (pyftpdlib)
# and its sync module's HTTP calls. Those calls carry the shop's licence key, which can't be
# checked here, so every call is refused with a short text.
# Start: /usr/bin/python3 stubs/sklep.py ROOT [FTP_PORT] [HTTP_PORT] [USER] [PASSWORD]
import os
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

argumenty = sys.argv[1:] + ["2121", "8080", "sklep", "haslo"][len(sys.argv) - 2:]
root, ftp_port, http_port, user, password = argumenty[:5]

for folder in ("subiekt2", "optima"):
    os.makedirs(os.path.join(root, "modules", folder, "sync", "import", "zdjecia"), exist_ok=True)


class Odmowa(BaseHTTPRequestHandler):
    def do_GET(self):
        tresc = "Brak licencji na ten sklep".encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(tresc)))
        self.end_headers()
        self.wfile.write(tresc)


http = ThreadingHTTPServer(("127.0.0.1", int(http_port)), Odmowa)
threading.Thread(target=http.serve_forever, daemon=True).start()

authorizer = DummyAuthorizer()
authorizer.add_user(user, password, root, perm="elradfmw")
FTPHandler.authorizer = authorizer
FTPServer(("127.0.0.1", int(ftp_port)), FTPHandler).serve_forever()
