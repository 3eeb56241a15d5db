#!/usr/bin/env python3
"""Stand-in for the vendor's own web services at www.torbero.com (Python 3, standard library only).

The vendor's services cannot be reached from this machine. This plain server answers what TorbeRo Explorer asks
of them, one route each, by path (so it serves both as an HTTP proxy for www.torbero.com, which is how the program's
proxy options point at it, and when called directly):
  - POST /feedback (multipart form: name, email, message, active, remoteDiag and the report.zip file): the
    "Report an issue" service. It stores what it gets under STORE/feedback/<n>/ (fields.txt and report.zip).
  - GET /productinfo?id=&alias=&key=: the update service. It answers the newest version it was started with
    (--version) and its release notes (--release-notes) as <ProductInformation><lastVersion>..</lastVersion>
    <releaseDescription>..</releaseDescription></ProductInformation>.
  - POST /promo.asmx (SOAP 1.1): the promo banner service, GetPromoLineText (the next of the --promo lines, in turn)
    and GetPromoLineTextByPosition (the line at pos, counted round).
  - /mivevo/...: the MIVEVO account and stored-settings service. POST register (email) makes an account with a new
    password and mails it; POST password (email) mails a new password; POST signin (email, password) answers a
    ticket or refuses a wrong password; POST settings (ticket, name, type, cloudType, xml) keeps settings and answers
    their id; GET settings?ticket= lists the kept settings of the account; GET settings/<id>?ticket= answers their xml.
    Mail is written to STORE/mail/<address> (the last mail to that address) and printed.
It keeps the accounts and settings in memory for as long as it runs.

    python3 stubs/VendorServices/vendor_server.py --port 8083 --store /tmp/vendor --version 7.9.0 \
        --release-notes "Faster uploads" --promo "<b>Back up to the cloud</b>"
"""
import argparse, email.parser, email.policy, itertools, os, secrets, threading, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape
import xml.etree.ElementTree as ET

LOCK = threading.Lock()
ACCOUNTS = {}  # e-mail -> {'password': str, 'settings': {id: (name, xml)}}
TICKETS = {}  # ticket -> e-mail
FEEDBACK = itertools.count(1)
PROMO = {'next': 0}
SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
NS = 'http://www.torbero.com/'


class Failure(Exception):
    def __init__(self, status, text):
        super().__init__(text)
        self.status, self.text = status, text


def mail(args, address, text):
    folder = os.path.join(args.store, 'mail')
    os.makedirs(folder, exist_ok=True)
    with open(os.path.join(folder, address), 'w') as f:
        f.write(text)
    print('mail to %s: %s' % (address, text), flush=True)


def new_password(args, address, subject):
    password = secrets.token_urlsafe(9)
    ACCOUNTS[address]['password'] = password
    mail(args, address, '%s\nYour MIVEVO password: %s\n' % (subject, password))


def account(ticket):
    address = TICKETS.get(ticket)
    if address is None:
        raise Failure(401, 'Sign in to your MIVEVO account first.')
    return ACCOUNTS[address]


def mivevo(args, method, path, query, form):
    with LOCK:
        if method == 'POST' and path == 'register':
            address = form.get('email', '')
            if address in ACCOUNTS:
                raise Failure(409, 'A MIVEVO account with the e-mail address %s already exists.' % address)
            ACCOUNTS[address] = {'settings': {}}
            new_password(args, address, 'Welcome to MIVEVO.')
            return 'OK'
        if method == 'POST' and path == 'password':
            address = form.get('email', '')
            if address not in ACCOUNTS:
                raise Failure(404, 'No MIVEVO account has the e-mail address %s.' % address)
            new_password(args, address, 'Your MIVEVO password was reset.')
            return 'OK'
        if method == 'POST' and path == 'signin':
            found = ACCOUNTS.get(form.get('email', ''))
            if found is None or found['password'] != form.get('password'):
                raise Failure(403, 'The e-mail address or the password is incorrect.')
            ticket = uuid.uuid4().hex
            TICKETS[ticket] = form['email']
            return ticket
        if method == 'POST' and path == 'settings':
            settings = account(form.get('ticket'))['settings']
            key = uuid.uuid4().hex
            settings[key] = (form.get('name', ''), form.get('xml', ''))
            return key
        if method == 'GET' and path == 'settings':
            settings = account(query.get('ticket'))['settings']
            items = ''.join('<StoredSettings><ID>%s</ID><Name>%s</Name></StoredSettings>' % (key, escape(name))
                            for key, (name, _) in settings.items())
            return '<?xml version="1.0"?><ArrayOfStoredSettings>%s</ArrayOfStoredSettings>' % items
        if method == 'GET' and path.startswith('settings/'):
            found = account(query.get('ticket'))['settings'].get(path[len('settings/'):])
            if found is None:
                raise Failure(404, 'These settings are not kept.')
            return found[1]
    raise Failure(404, 'Not found.')


def feedback(args, headers, body):
    message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(
        b'Content-Type: ' + headers['Content-Type'].encode() + b'\r\n\r\n' + body)
    if not message.is_multipart():
        raise Failure(400, 'A multipart form is expected.')
    folder = os.path.join(args.store, 'feedback', str(next(FEEDBACK)))
    os.makedirs(folder)
    fields = []
    for part in message.iter_parts():
        name = part.get_param('name', header='content-disposition')
        if part.get_filename():
            with open(os.path.join(folder, os.path.basename(part.get_filename())), 'wb') as f:
                f.write(part.get_payload(decode=True))
        else:
            fields.append('%s: %s' % (name, part.get_payload(decode=True).decode()))
    with open(os.path.join(folder, 'fields.txt'), 'w') as f:
        f.write('\n'.join(fields) + '\n')
    return 'OK'


def promo(args, body):
    root = ET.fromstring(body)
    call = root.find('{%s}Body' % SOAP)[0]
    operation = call.tag.split('}')[1]
    lines = args.promo or ['']
    with LOCK:
        if operation == 'GetPromoLineText':
            pos = PROMO['next'] % len(lines)
        elif operation == 'GetPromoLineTextByPosition':
            pos = int(call.findtext('{%s}pos' % NS)) % len(lines)
        else:
            raise Failure(500, 'Unknown operation %s.' % operation)
        PROMO['next'] = pos + 1
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>'
            '<%sResponse xmlns="%s"><%sResult>%s</%sResult><pos>%d</pos></%sResponse></soap:Body></soap:Envelope>'
            % (SOAP, operation, NS, operation, escape(lines[pos]), operation, pos, operation))


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def handle_any(self, method):
        url = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        content_type = 'text/plain; charset=utf-8'
        try:
            if url.path.startswith('/mivevo/'):
                form = {k: v[0] for k, v in parse_qs(body.decode(), keep_blank_values=True).items()} if method == 'POST' else {}
                query = {k: v[0] for k, v in parse_qs(url.query).items()}
                text = mivevo(self.server.args, method, url.path[len('/mivevo/'):], query, form)
            elif url.path == '/feedback' and method == 'POST':
                text = feedback(self.server.args, self.headers, body)
            elif url.path == '/productinfo' and method == 'GET':
                args = self.server.args
                text = ('<?xml version="1.0"?><ProductInformation><lastVersion>%s</lastVersion><releaseDescription>%s'
                        '</releaseDescription></ProductInformation>' % (escape(args.version), escape(args.release_notes)))
                content_type = 'text/xml; charset=utf-8'
            elif url.path == '/promo.asmx' and method == 'POST':
                text = promo(self.server.args, body)
                content_type = 'text/xml; charset=utf-8'
            else:
                raise Failure(404, 'Not found.')
            status = 200
        except Failure as failure:
            status, text = failure.status, failure.text
        data = text.encode()
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.handle_any('GET')

    def do_POST(self):
        self.handle_any('POST')


def main():
    parser = argparse.ArgumentParser(description=__doc__.split('\n')[0])
    parser.add_argument('--port', type=int, default=8083)
    parser.add_argument('--store', default='vendor-store', help='folder for the reports and mail it gets')
    parser.add_argument('--version', default='0.0.0', help='the newest version of the product')
    parser.add_argument('--release-notes', default='')
    parser.add_argument('--promo', action='append', help='a promo line (HTML); give it once per line')
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.args = args
    server.serve_forever()


if __name__ == '__main__':
    main()
