#!/usr/bin/env python3
"""Stand-in for the vendor's update web service (SOAP 1.1), for Jalsavik.Update (Updater, UpdatePublisher).

Not part of the product: a small working replacement that runs on 127.0.0.1 only.
  PublishGetAuthenticationData  issues a one-time random challenge (Base64)
  PublishUpdate                 accepts an update if authData == Base64(MD5(challenge + ASCII(password)))
                                and stores it (data/updates.json) at the release level given by --level
  CheckForUpdates               answers from the store: the newest version of the product above the
                                caller's, at or above its minimum level, with the notes of every newer one
  SendFeedback                  stores a feedback or error report as one JSON file in data/feedback/
  GET /files/<name>             serves the .msi files put into data/files/ (use that URL as DownloadUrl)

Usage: update_service.py --password PW [--port 0] [--data DIR] [--level 200]
The first line printed is the service URL; put it into the program's config (UpdateServiceUrl).
"""
import argparse, base64, hashlib, json, os, secrets, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree
from xml.sax.saxutils import escape

NS = "urn:Jalsavik.Update.IyUpdateService"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
CHALLENGE_LIFETIME = 600
lock = threading.Lock()
challenges = {}  # challenge bytes -> time issued


def version(text):
    return tuple(int(part) for part in text.strip().split("."))


def load(path):
    if not os.path.exists(path):
        return []
    with open(path, encoding="utf-8") as f:
        return json.load(f)


def element(name, value):
    if value is None:
        return ""
    if isinstance(value, bool):
        value = "true" if value else "false"
    return "<%s>%s</%s>" % (name, escape(str(value)), name)


class Handler(BaseHTTPRequestHandler):
    def log_message(self, fmt, *args):
        print("update-service: " + fmt % args, flush=True)

    def _send(self, status, body, content_type="text/xml; charset=utf-8"):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        name = os.path.basename(self.path.split("?")[0])
        file = os.path.join(self.server.data, "files", name)
        if not self.path.startswith("/files/") or not name or not os.path.isfile(file):
            return self._send(404, b"not found", "text/plain")
        with open(file, "rb") as f:
            self._send(200, f.read(), "application/octet-stream")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            call = ElementTree.fromstring(body).find("{%s}Body" % SOAP)[0]
            method = call.tag.split("}")[-1]
            args = {child.tag.split("}")[-1]: (child.text or "") for child in call}
            result = getattr(self, "_" + method)(args)
        except Exception as e:  # answered as a SOAP fault
            fault = ('<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>'
                     % escape("%s: %s" % (type(e).__name__, e)))
            return self._send(500, self._envelope(fault))
        self._send(200, self._envelope('<%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse>'
                                       % (method, NS, method, result, method, method)))

    def _envelope(self, content):
        return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s'
                '</soap:Body></soap:Envelope>' % (SOAP, content)).encode("utf-8")

    def _PublishGetAuthenticationData(self, args):
        challenge = secrets.token_bytes(16)
        with lock:
            now = time.time()
            for old in [c for c, t in challenges.items() if now - t > CHALLENGE_LIFETIME]:
                del challenges[old]
            challenges[challenge] = now
        return base64.b64encode(challenge).decode()

    def _PublishUpdate(self, args):
        with lock:
            match = None
            for challenge in challenges:
                expected = base64.b64encode(hashlib.md5(challenge + self.server.password.encode("ascii", "replace")).digest()).decode()
                if secrets.compare_digest(expected, args.get("authData", "")):
                    match = challenge
            if match is None:
                print("update-service: publish refused (authentication failed)", flush=True)
                return "false"
            del challenges[match]  # a challenge is good for one publish only
            version(args["productVersion"])
            update = {key: args.get(key, "") for key in ("productName", "productVersion", "downloadUrl",
                                                         "updateDescription", "commandLineArgs", "hash", "signature")}
            update["level"] = self.server.level
            store = os.path.join(self.server.data, "updates.json")
            updates = [u for u in load(store) if (u["productName"], u["productVersion"]) != (update["productName"], update["productVersion"])]
            updates.append(update)
            with open(store, "w", encoding="utf-8") as f:
                json.dump(updates, f, indent=1)
        print("update-service: published %s %s" % (update["productName"], update["productVersion"]), flush=True)
        return "true"

    def _CheckForUpdates(self, args):
        try:
            current = version(args["productVersion"])
            level = int(args["minimumUpdateLevel"])
        except (KeyError, ValueError) as e:
            return element("HasErrors", True) + element("ErrorType", "InvalidArguments") + element("ErrorDescription", str(e)) + element("IsUpdateAvailable", False)
        with lock:
            updates = load(os.path.join(self.server.data, "updates.json"))
        newer = sorted((u for u in updates if u["productName"] == args.get("productName") and u["level"] >= level
                        and version(u["productVersion"]) > current), key=lambda u: version(u["productVersion"]), reverse=True)
        if not newer:
            return element("HasErrors", False) + element("IsUpdateAvailable", False)
        latest = newer[0]
        descriptions = "".join("<UpdateDescription>%s%s%s</UpdateDescription>" % (
            element("Version", u["productVersion"]), element("Level", u["level"]), element("Description", u["updateDescription"])) for u in newer)
        return (element("HasErrors", False) + element("IsUpdateAvailable", True) + element("LatestProductVersion", latest["productVersion"])
                + element("DownloadUrl", latest["downloadUrl"]) + element("CommandLineArgs", latest["commandLineArgs"])
                + element("Hash", latest["hash"]) + element("Signature", latest["signature"])
                + "<UpdateDescriptions>%s</UpdateDescriptions>" % descriptions)

    def _SendFeedback(self, args):
        report = {key: args.get(key, "") for key in ("productName", "productVersion", "feedbackType", "email", "description", "details")}
        folder = os.path.join(self.server.data, "feedback")
        with lock:
            os.makedirs(folder, exist_ok=True)
            name = os.path.join(folder, "%s-%d.json" % (time.strftime("%Y%m%d-%H%M%S"), len(os.listdir(folder)) + 1))
            with open(name, "w", encoding="utf-8") as f:
                json.dump(report, f, indent=1)
        print("update-service: feedback stored in %s" % name, flush=True)
        return "true"


def main():
    parser = argparse.ArgumentParser(description="Update web service stand-in (SOAP 1.1) on 127.0.0.1")
    parser.add_argument("--port", type=int, default=0, help="port (0 = any free port)")
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data"),
                        help="folder of updates.json and files/")
    parser.add_argument("--password", default=os.environ.get("UPDATE_PUBLISH_PASSWORD"), help="publish password (or $UPDATE_PUBLISH_PASSWORD)")
    parser.add_argument("--level", type=int, default=200, help="release level given to published updates (200 = Release)")
    options = parser.parse_args()
    if not options.password:
        parser.error("a publish password is needed (--password or $UPDATE_PUBLISH_PASSWORD)")
    os.makedirs(os.path.join(options.data, "files"), exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
    server.data, server.password, server.level = options.data, options.password, options.level
    print("http://127.0.0.1:%d/UpdateService.asmx" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
