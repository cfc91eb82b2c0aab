# Stand-in for three outside services of CellSelect, on localhost only:
#  - the address search geocode.csis.u-tokyo.ac.jp/cgi-bin/simple_geocode.cgi (reached through
#    http_proxy=http://localhost:PORT, so proxy-style absolute request lines are accepted),
#    answered from places.txt;
#  - the update server (CELLDATAURL_JP/EN = http://localhost:PORT/update/jp|en): VERSION.txt,
#    update_N.zip (built at start from src/Resources), installer_jp_*.zip and installer_en_*.zip;
#  - the GSI and OSM tile servers (/tiles/gsi|osm/{z}/{x}/{y}.png): a plain 256x256 PNG per map.
# Usage: python3 stubs/webstub/server.py [PORT]   (or WEBSTUB_PORT; default 8765)
import io, os, struct, sys, zipfile, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
RES = os.path.join(HERE, '..', '..', 'src', 'Resources')


def load_places():
    with open(os.path.join(HERE, 'places.txt'), encoding='utf-8') as f:
        return [l.strip().split(',') for l in f if l.strip() and not l.startswith('#')]


def local_versions():
    v = {'APPVERSION': 1, 'CELLVERSION': 1}
    try:
        with open(os.path.join(RES, 'UpdateInfo.dat'), encoding='utf-8-sig') as f:
            for l in f:
                k, _, n = l.strip().partition(',')
                if k in v:
                    v[k] = int(n)
    except OSError:
        pass
    return v['APPVERSION'], v['CELLVERSION']


def make_zip(files):
    b = io.BytesIO()
    with zipfile.ZipFile(b, 'w', zipfile.ZIP_DEFLATED) as z:
        for name, data in files:
            z.writestr(name, data)
    return b.getvalue()


def make_update(app, cell):
    """データ更新 zip: フォルダ1つに update.txt (アプリ版, セル版, 'src|dest' 行) とファイル。"""
    top = str(cell)
    files, lines = [], [str(app), str(cell)]
    info = 'APPVERSION,%d\r\nCELLVERSION,%d\r\n' % (app, cell)
    files.append((top + '/UpdateInfo.dat', info.encode()))
    lines.append('UpdateInfo.dat|Resources/UpdateInfo.dat')
    if os.path.isdir(RES):
        for n in sorted(os.listdir(RES)):
            if n.endswith('.dat') and n != 'UpdateInfo.dat':
                files.append((top + '/' + n, open(os.path.join(RES, n), 'rb').read()))
                lines.append('%s|Resources/%s' % (n, n))
    data = os.path.join(RES, 'Data')
    for root, _, names in os.walk(data):
        for n in sorted(names):
            rel = os.path.relpath(os.path.join(root, n), data).replace(os.sep, '/')
            files.append((top + '/Data/' + rel, open(os.path.join(root, n), 'rb').read()))
            lines.append('Data/%s|Resources/Data/%s' % (rel, rel))
    files.append((top + '/update.txt', ('\r\n'.join(lines) + '\r\n').encode()))
    return make_zip(files)


def make_png(fill, line):
    """256x256 の一色 PNG、上端と左端に格子線。"""
    row = bytes(line) * 256
    body = b'\0' + row + (b'\0' + bytes(line) + bytes(fill) * 255) * 255
    def chunk(t, d):
        return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', 256, 256, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(body)) + chunk(b'IEND', b''))


PLACES = load_places()
APP, CELL = local_versions()
INSTALLER = make_zip([('Install_CellSelect.exe',
                       b'webstub: stand-in for the CellSelect installer; not a program.\n')])
UPDATE_FILES = {
    'VERSION.txt': ('%d\r\n%d\r\n' % (APP, CELL + 1)).encode(),
    'update': make_update(APP, CELL + 1),
    'installer_jp': INSTALLER,
    'installer_en': INSTALLER,
}
TILES = {'gsi': make_png((200, 230, 200), (120, 150, 120)),
         'osm': make_png((242, 239, 233), (150, 140, 130))}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        u = urlsplit(self.path)
        p = u.path.strip('/').split('/')
        if u.path == '/cgi-bin/simple_geocode.cgi':
            q = parse_qs(u.query).get('addr', [''])[0]
            hits = [c for c in PLACES if q and q in c[0].replace('/', '')]
            xml = '<?xml version="1.0" encoding="UTF-8"?>\n<results><query>%s</query>' % escape(q)
            for a, lon, lat in hits:
                xml += ('<candidate><address>%s</address><longitude>%s</longitude>'
                        '<latitude>%s</latitude></candidate>' % (escape(a), lon, lat))
            self.send(xml.encode() + b'</results>\n', 'text/xml; charset=UTF-8')
        elif len(p) == 3 and p[0] == 'update' and any(p[2] == k or p[2].startswith(k + '_') for k in UPDATE_FILES):
            # SetEnv.dat の名前: update_{0}.zip, installer_jp_user_{0}.zip など
            k = next(k for k in UPDATE_FILES if p[2] == k or p[2].startswith(k + '_'))
            self.send(UPDATE_FILES[k], 'text/plain' if k.endswith('.txt') else 'application/zip')
        elif len(p) == 5 and p[0] == 'tiles' and p[1] in TILES and p[4].endswith('.png'):
            self.send(TILES[p[1]], 'image/png')
        else:
            self.send_error(404)

    def send(self, body, ctype):
        self.send_response(200)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get('WEBSTUB_PORT', 8765))
    ThreadingHTTPServer(('localhost', port), Handler).serve_forever()
