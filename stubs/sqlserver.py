#!/usr/bin/env python3
"""Stand-in for SQL Server, for running VideoDB where no SQL Server can run.

It speaks the part of SQL Server's wire protocol (TDS 7.4) that the program's SqlClient uses, on
port 1433 of the loopback addresses (127.0.0.1 and ::1), and keeps the one database, videodb, in
an SQLite file. Each statement runs in SQLite with its parameters; the rows or the row count go
back, and an SQLite error goes back as an error message. Any user name and password are let in.

    python3 stubs/sqlserver.py [--db FILE] [FILE.sql ...]

A new database file gets the schema in src/videodb.sql; each FILE.sql named is then run on it.
"""
import argparse
import os
import socket
import socketserver
import sqlite3
import struct
import threading

HERE = os.path.dirname(os.path.abspath(__file__))
SCHEMA = os.path.join(HERE, "..", "src", "videodb.sql")
PACKET = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
NVARCHAR = 0xE7
DONE, DONEPROC, DONEINPROC = 0xFD, 0xFE, 0xFF
DONE_MORE, DONE_ERROR, DONE_COUNT = 0x01, 0x02, 0x10
SELECT = 0xC1

db = None
db_lock = threading.Lock()


def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def token(kind, body):
    return bytes([kind]) + struct.pack("<H", len(body)) + body


def done(kind, status, count=0, command=0):
    """A DONE token; SqlClient takes its count as rows changed unless command is 0xC1 (SELECT)."""
    return bytes([kind]) + struct.pack("<HHQ", status, command, count)


def error(message):
    body = struct.pack("<IBB", 50000, 1, 16) + us_varchar(message) + b_varchar("videodb") + b_varchar("")
    return token(0xAA, body + struct.pack("<I", 1))


def nvarchar_value(value):
    if value is None:
        return b"\xff\xff"
    data = str(value).encode("utf-16-le")
    return struct.pack("<H", len(data)) + data


def run(sql, params, kind):
    """Runs one statement in SQLite and gives the tokens that answer it."""
    more = DONE_MORE if kind == DONEINPROC else 0
    try:
        with db_lock:
            cursor = db.execute(sql, params)
            rows = cursor.fetchall()
            described = cursor.description
            changed = cursor.rowcount
    except sqlite3.Error as ex:
        return error(str(ex)) + done(kind, DONE_ERROR | more)
    if described is None:
        return done(kind, DONE_COUNT | more, max(changed, 0))
    out = bytearray(b"\x81" + struct.pack("<H", len(described)))
    for column in described:
        out += struct.pack("<IH", 0, 1) + bytes([NVARCHAR]) + struct.pack("<H", 8000) + COLLATION
        out += b_varchar(column[0])
    for row in rows:
        out += b"\xd1" + b"".join(nvarchar_value(v) for v in row)
    return bytes(out) + done(kind, DONE_COUNT | more, len(rows), SELECT)


def skip_all_headers(data):
    return data[struct.unpack_from("<I", data, 0)[0]:]


def read_value(data, pos):
    """Reads one parameter value of type NVARCHAR; gives the value and the position after it."""
    kind = data[pos]
    if kind != NVARCHAR:
        raise ValueError("parameter type 0x%02X is not served" % kind)
    max_length = struct.unpack_from("<H", data, pos + 1)[0]
    pos += 3 + 5
    if max_length != 0xFFFF:
        length = struct.unpack_from("<H", data, pos)[0]
        pos += 2
        if length == 0xFFFF:
            return None, pos
        return data[pos:pos + length].decode("utf-16-le"), pos + length
    total = struct.unpack_from("<Q", data, pos)[0]
    pos += 8
    if total == 0xFFFFFFFFFFFFFFFF:
        return None, pos
    chunks = bytearray()
    while True:
        length = struct.unpack_from("<I", data, pos)[0]
        pos += 4
        if length == 0:
            return chunks.decode("utf-16-le"), pos
        chunks += data[pos:pos + length]
        pos += length


def rpc(data):
    """Answers an RPC call of sp_executesql: the statement, its declaration, then the values."""
    data = skip_all_headers(data)
    if data[:4] != b"\xff\xff\x0a\x00":
        return error("only sp_executesql is served") + done(DONEPROC, DONE_ERROR)
    pos = 6
    values = []
    while pos < len(data):
        name_length = data[pos]
        name = data[pos + 1:pos + 1 + 2 * name_length].decode("utf-16-le")
        value, pos = read_value(data, pos + 2 + 2 * name_length)
        values.append((name, value))
    sql = values[0][1]
    params = {name.lstrip("@"): value for name, value in values[2:]}
    answer = run(sql, params, DONEINPROC)
    return answer + b"\x79" + struct.pack("<i", 0) + done(DONEPROC, 0)


def batch(data):
    sql = skip_all_headers(data).decode("utf-16-le").strip()
    if sql.lower() == "use videodb":
        return done(DONE, 0)
    return run(sql, {}, DONE)


def prelogin():
    options = [(0x00, bytes([16, 0, 0, 0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"),
               (0x03, b""), (0x04, b"\x00")]
    offset = 5 * len(options) + 1
    head, body = bytearray(), bytearray()
    for option, value in options:
        head += bytes([option]) + struct.pack(">HH", offset + len(body), len(value))
        body += value
    return bytes(head) + b"\xff" + bytes(body)


def login():
    database = token(0xE3, b"\x01" + b_varchar("videodb") + b_varchar("master"))
    collation = token(0xE3, b"\x07" + bytes([len(COLLATION)]) + COLLATION + b"\x00")
    ack = token(0xAD, b"\x01" + bytes([0x74, 0, 0, 4]) + b_varchar("videodb stand-in") + bytes([16, 0, 0, 0]))
    return database + collation + ack + done(DONE, 0)


class Session(socketserver.BaseRequestHandler):
    def receive(self):
        message = bytearray()
        while True:
            header = self.read(8)
            if header is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            message += self.read(length - 8) or b""
            if status & 0x01:
                return kind, bytes(message)

    def read(self, count):
        data = bytearray()
        while len(data) < count:
            chunk = self.request.recv(count - len(data))
            if not chunk:
                return None
            data += chunk
        return bytes(data)

    def send(self, payload):
        size = PACKET - 8
        parts = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for number, part in enumerate(parts, 1):
            status = 0x01 if number == len(parts) else 0x00
            self.request.sendall(struct.pack(">BBHHBB", 0x04, status, len(part) + 8, 0, number % 256, 0) + part)

    def handle(self):
        handlers = {0x12: lambda data: prelogin(), 0x10: lambda data: login(), 0x01: batch, 0x03: rpc}
        while True:
            kind, data = self.receive()
            if kind is None:
                return
            try:
                answer = handlers[kind](data)
            except (KeyError, ValueError, IndexError, struct.error) as ex:
                answer = error("request not served: %r" % (ex,)) + done(DONE, DONE_ERROR)
            self.send(answer)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


class Server6(Server):
    address_family = socket.AF_INET6


def main():
    global db
    parser = argparse.ArgumentParser(description="SQL Server stand-in for VideoDB")
    parser.add_argument("--db", default=os.path.join(HERE, "videodb.sqlite3"))
    parser.add_argument("scripts", nargs="*")
    args = parser.parse_args()
    new = not os.path.exists(args.db)
    db = sqlite3.connect(args.db, isolation_level=None, check_same_thread=False)
    for script in ([SCHEMA] if new else []) + args.scripts:
        with open(script, encoding="utf-8") as f:
            db.executescript(f.read())
    servers = [Server(("127.0.0.1", 1433), Session), Server6(("::1", 1433), Session)]
    for server in servers[1:]:
        threading.Thread(target=server.serve_forever, daemon=True).start()
    print("videodb stand-in listening on localhost:1433", flush=True)
    servers[0].serve_forever()


if __name__ == "__main__":
    main()
