# Stand-in for SQL Server on SQLite: serves System.Data.SqlClient over TDS.
# Start: python3 stubs/sqlserver.py PORT SCRIPT (on 127.0.0.1; SCRIPT: SQL to build the database)
import socketserver, sqlite3, struct, sys

db = sqlite3.connect(':memory:', check_same_thread=False)
db.executescript(open(sys.argv[2]).read())
db.create_function('IIFIint', 2, lambda value, default: int(value) if str(value).lstrip('-').isdigit() else default)
replies = {0x12: '00000b00060100110001ff10000000000002', 0x10: 'e3080007050904d0003400ad0a0001740000040010000000fd000000000000000000000000'}

def query(kind, body):
    i, params = int.from_bytes(body[:4], 'little') + 6, []
    while kind == 3 and i < len(body):
        n = i + 3 + body[i] * 2
        name = body[i + 3:n - 2].decode('utf-16le')
        wide = body[n - 1] == 0xe7
        start = n + 2 + 7 * wide
        i = start + int.from_bytes(body[start - 1 - wide:start], 'little')
        params.append((name, body[start:i].decode('utf-16le') if wide else int.from_bytes(body[start:i], 'little', signed=True)))
    sql = params[0][1] if params else body[i - 6:].decode('utf-16le')
    cursor = db.execute(sql.replace('+', '||').replace('dbo.', '').replace('Convert(bit,0)', '0'), dict(params[2:]))
    rows = cursor.fetchall()
    ints = [all(type(row[c]) in (int, type(None)) for row in rows) for c in range(len(cursor.description))]
    out = b'\x81' + struct.pack('<H', len(ints))
    for (name, *_), isint in zip(cursor.description, ints):
        out += bytes.fromhex('000000000100' + ('2608' if isint else 'e7401f0904d00034')) + bytes([len(name)]) + name.encode('utf-16le')
    for row in rows:
        out += b'\xd1'
        for value, isint in zip(row, ints):
            if isint:
                out += b'\0' if value is None else b'\x08' + struct.pack('<q', value)
            else:
                text = str(value).encode('utf-16le')
                out += b'\xff\xff' if value is None else struct.pack('<H', len(text)) + text
    return out + bytes.fromhex('fd1000c100') + struct.pack('<Q', len(rows))

class Connection(socketserver.StreamRequestHandler):
    def handle(self):
        while header := self.rfile.read(8):
            body = self.rfile.read(struct.unpack('>H', header[2:4])[0] - 8)
            out = bytes.fromhex(replies.get(header[0], '')) or query(header[0], body)
            self.request.sendall(b'\x04\x01' + struct.pack('>H', len(out) + 8) + bytes(4) + out)

socketserver.ThreadingTCPServer(('127.0.0.1', int(sys.argv[1])), Connection).serve_forever()
