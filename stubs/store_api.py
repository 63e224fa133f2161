# Stand-in for the store API, which cannot be had here: POST /ru/api/v01/kiosk/create-code/ on 127.0.0.1.
# python3 stubs/store_api.py PORT ID:KEY [ID:KEY ...]
import json, random, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

departments = dict(pair.split(":", 1) for pair in sys.argv[2:])


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = json.loads(self.rfile.read(int(self.headers["Content-Length"])))
        key = departments.get(body.get("store_department_id"))
        if not self.headers.get("Authorization", "").startswith("Bearer "):
            status, answer = 401, {"detail": "No bearer token."}
        elif key is None:
            status, answer = 404, {"error_code": "department_not_found", "detail": "Unknown department."}
        elif key != body.get("store_department_key"):
            status, answer = 403, {"error_code": "invalid_department_key", "detail": "Wrong key."}
        else:
            status, answer = 201, {"code": "%06d" % random.randrange(10**6)}
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.end_headers()
        self.wfile.write(json.dumps(answer).encode())


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
