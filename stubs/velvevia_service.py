#!/usr/bin/env python3
"""Stand-in for the VELVEVIA service and the app-update web folder, for running and testing LanveRia.

Not the real service: a small replacement written from what the program reads. It is also the
licence server, and as such it refuses every access-rights request (HTTP 403) and grants nothing.
It answers each API method from velvevia_data.json, read on every request, keeps the messages
POSTed to /communication in communication.txt, and serves the files of _kfeviewer/.
Usage: velvevia_service.py PORT [DATADIR]   (DATADIR: this folder when left out)
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit

DATA = os.path.abspath(sys.argv[2] if len(sys.argv) > 2 else os.path.dirname(__file__))
SUPPLIER_METHODS = ("supplier_shortcut", "supplier_construction_time")
STAMPS = ("created", "updated", "deleted")
PRICE_STAMPS = ("price_amount_update", "price_nrp_update")


def newest(records, keys):
    """The latest of these time stamps over the records, '' when none has one."""
    return max((r.get(k) or "" for r in records for k in keys), default="")


def header(query, total, limit=None, offset=0):
    # total comes last: the program reads its value up to the end of the line.
    return {"status": True, "message": "Success", "trade": query.get("trade", "electro_velvevia"),
            "language": query.get("language", "DE"), "limit": total if limit is None else limit,
            "offset": offset, "total": total}


def date_entry(method, records):
    keys = STAMPS + (PRICE_STAMPS if "article" in method else ())
    return {k: newest(records, (k,)) for k in keys}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.answer("")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8"))

    def answer(self, body):
        url = urlsplit(self.path)
        query = dict(parse_qsl(url.query))
        query.update(parse_qsl(body))
        name = url.path.strip("/")
        if name == "":
            return self.send(403, "Lizenz abgelehnt")
        if name.startswith("_kfeviewer/"):
            path = os.path.join(DATA, "_kfeviewer", os.path.basename(name))
            if not os.path.isfile(path):
                return self.send(404, "nicht gefunden")
            with open(path, "rb") as f:
                return self.send(200, f.read(), "application/octet-stream")
        if name == "communication":
            if not body:
                return self.send_json({"header": header(query, 0)})
            with open(os.path.join(DATA, "communication.txt"), "a", encoding="utf-8") as f:
                f.write(json.dumps(query, ensure_ascii=False) + "\n")
            return self.send_json({"header": header(query, 1)})
        with open(os.path.join(DATA, "velvevia_data.json"), encoding="utf-8") as f:
            data = json.load(f)
        if name == "date":
            answer = {"header": header(query, len(data))}
            for method, records in data.items():
                if method in SUPPLIER_METHODS:
                    answer[method] = {s: date_entry(method, r) for s, r in records.items()}
                else:
                    answer[method] = date_entry(method, records)
            return self.send_json(answer)
        if name not in data:
            return self.send(404, "Methode unbekannt")
        records = data[name]
        if name in SUPPLIER_METHODS:
            if query.get("supplier") not in records:
                return self.send(404, "Großhändler unbekannt")
            records = records[query["supplier"]]
        if "date" in query:
            # "yyyy-MM-dd" or "yyyy-MM-dd HH:mm:ss": the stamps compare as text.
            records = [r for r in records if newest([r], STAMPS + PRICE_STAMPS) >= query["date"]]
        offset = int(query.get("offset", 0))
        limit = int(query["limit"]) if "limit" in query else None
        page = records[offset:] if limit is None else records[offset:offset + limit]
        self.send_json({"header": header(query, len(records), limit, offset), "results": page})

    def send_json(self, obj):
        self.send(200, json.dumps(obj, ensure_ascii=False), "application/json; charset=utf-8")

    def send(self, code, body, kind="text/plain; charset=utf-8"):
        body = body.encode("utf-8") if isinstance(body, str) else body
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
