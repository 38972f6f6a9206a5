#!/usr/bin/env python3
"""Stand-in for the web services the program reaches: whois.com (/whois/<ip>, looked up in
whois-blocks.tsv beside this file), the ad server (/ad/<n>.png a blank placeholder image whose
plain colour changes with n, /ad/<n> its page) and the download page (/download).
It also serves requests sent to it as an HTTP proxy (http_proxy), by their path.
Usage: web.py PORT"""
import http.server, ipaddress, os, struct, sys, urllib.parse, zlib

BLOCKS = []
for line in open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "whois-blocks.tsv")):
    if line.strip() and not line.startswith("#"):
        fields = line.rstrip("\n").split("\t")
        BLOCKS.append((ipaddress.ip_network(fields[0]), fields))


def whois(ip):
    try:
        address = ipaddress.ip_address(ip)
    except ValueError:
        return "Invalid query: %s\n" % ip
    for network, f in BLOCKS:
        if address.version == network.version and address in network:
            return ("NetRange:       %s - %s\nCIDR:           %s\nOrgName:        %s\nAddress:        %s\nCity:           %s\n"
                    "StateProv:      %s\nPostalCode:     %s\nCountry:        %s\n") % (
                network[0], network[-1], network, f[2], f[3], f[4], f[5], f[6], f[1])
    return "No match found for %s\n" % ip


def png(n, width=240, height=50):
    colour = bytes(((n * 97) % 256, (n * 53 + 80) % 256, (n * 31 + 160) % 256))
    rows = b"".join(b"\0" + colour * width for _ in range(height))
    chunk = lambda kind, data: struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = urllib.parse.urlparse(self.path).path
        parts = path.strip("/").split("/")
        kind, body = "text/html; charset=utf-8", None
        if parts[0] == "whois" and len(parts) == 2:
            kind, body = "text/plain; charset=utf-8", whois(parts[1]).encode()
        elif parts[0] == "ad" and len(parts) == 2 and parts[1].endswith(".png") and parts[1][:-4].isdigit():
            kind, body = "image/png", png(int(parts[1][:-4]))
        elif parts[0] == "ad" and len(parts) == 2 and parts[1].isdigit():
            body = ("<html><body><h1>Ad %s</h1><img src='/ad/%s.png'></body></html>" % (parts[1], parts[1])).encode()
        elif path == "/download":
            body = b"<html><body><h1>Security - download</h1></body></html>"
        if body is None:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
