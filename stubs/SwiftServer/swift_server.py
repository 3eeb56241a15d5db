#!/usr/bin/env python3
"""Stand-in for an OpenStack Swift object store and its sign-in services (Python 3, standard library only).

OpenStack Swift cannot be had on this machine; this small server answers what TorbeRo Explorer's OpenStack
accounts (ContainerSource) ask of it:
  - Swift v1 auth (GET /auth/v1.0 or /v1.0 with X-Auth-User/X-Auth-Key), Keystone v2.0 (POST /v2.0/tokens, password or
    Rackspace API key credentials, tenant by name or id) and Keystone v3 (POST /v3/auth/tokens, user and project by
    name or id with their domain). It checks the one user and key it was started with and returns a token and a
    service catalogue whose object-store endpoints, one per region, point back at itself.
  - the account, container and object calls: listings (JSON or plain, prefix, delimiter, marker, limit), PUT, GET, HEAD,
    POST, DELETE, COPY and X-Copy-From, account/container/object metadata, X-Container-Read (".r:*" lets anyone read
    the objects, ".rlistings" the listing), X-Storage-Class (Oracle's archive containers) and temporary URLs
    (X-Account-Meta-Temp-URL-Key, temp_url_sig/temp_url_expires checked with HMAC-SHA1 or SHA256).
It keeps what it is given in memory for as long as it runs. Each region is a separate store.

    python3 stubs/SwiftServer/swift_server.py --port 8081 --user demo --key secret --tenant demo --regions 2
"""
import argparse, email.utils, hashlib, hmac, json, mimetypes, threading, time, uuid
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlsplit

MESSAGES = {
    400: ('Bad Request', 'The server could not comply with the request since it is either malformed or otherwise incorrect.'),
    401: ('Unauthorized', 'This server could not verify that you are authorized to access the document you requested.'),
    403: ('Forbidden', 'Access was denied to this resource.'),
    404: ('Not Found', 'The resource could not be found.'),
    405: ('Method Not Allowed', 'The method is not allowed for this resource.'),
    409: ('Conflict', 'There was a conflict when trying to complete your request.'),
    412: ('Precondition Failed', 'A precondition for the request was not met.'),
    422: ('Unprocessable Entity', 'Unable to process the contained instructions'),
}


class Failure(Exception):
    def __init__(self, status, detail=None):
        super().__init__(status)
        self.status, self.detail = status, detail


class Store:
    def __init__(self, args):
        self.args = args
        self.tenant_id = hashlib.md5(args.tenant.encode()).hexdigest()
        self.user_id = hashlib.md5(('user:' + args.user).encode()).hexdigest()
        self.domain_id = 'default' if args.domain == 'Default' else hashlib.md5(args.domain.encode()).hexdigest()
        self.regions = ['RegionOne', 'RegionTwo', 'RegionThree'][:args.regions]
        self.accounts = {}  # (region, account) -> {'meta': {}, 'containers': {name: container}}
        self.tokens = {}  # token -> expiry
        self.lock = threading.RLock()

    def storage_url(self, base, region):
        return '%s/%s/v1/AUTH_%s' % (base, region, self.tenant_id)

    def new_token(self):
        token = uuid.uuid4().hex
        self.tokens[token] = time.time() + 24 * 3600
        return token

    def account(self, region, name):
        return self.accounts.setdefault((region, name), {'meta': {}, 'containers': {}, 'created': time.time()})


def now_iso(offset=0):
    return datetime.fromtimestamp(time.time() + offset, timezone.utc).strftime('%Y-%m-%dT%H:%M:%S.%fZ')


def listing_time(ts):
    return datetime.fromtimestamp(ts, timezone.utc).strftime('%Y-%m-%dT%H:%M:%S.%f')


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    server_version = 'SwiftStandIn/1.0'

    def log_message(self, format, *args):
        if self.server.store.args.verbose:
            super().log_message(format, *args)

    # ------------------------------------------------------------ plumbing
    def do_GET(self): self.dispatch()
    def do_HEAD(self): self.dispatch()
    def do_PUT(self): self.dispatch()
    def do_POST(self): self.dispatch()
    def do_DELETE(self): self.dispatch()
    def do_COPY(self): self.dispatch()

    def body(self):
        if self.headers.get('Transfer-Encoding', '').lower() == 'chunked':
            data = b''
            while True:
                size = int(self.rfile.readline().split(b';')[0].strip() or b'0', 16)
                if size == 0:
                    while self.rfile.readline() not in (b'\r\n', b'\n', b''):
                        pass
                    return data
                data += self.rfile.read(size)
                self.rfile.readline()
        return self.rfile.read(int(self.headers.get('Content-Length') or 0))

    def send(self, status, body=b'', headers=None, content_type=None, length=None):
        self.send_response(status)
        for name, value in (headers or {}).items():
            self.send_header(name, value)
        if content_type:
            self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body) if length is None else length))
        self.send_header('X-Trans-Id', 'tx' + uuid.uuid4().hex[:21])
        self.end_headers()
        if self.command != 'HEAD':
            self.wfile.write(body)

    def send_json(self, status, value, headers=None):
        self.send(status, json.dumps(value).encode(), headers, 'application/json; charset=utf-8')

    def dispatch(self):
        url = urlsplit(self.path)
        self.query = {k: v[-1] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        self.raw_path = url.path
        try:
            self.data = self.body()
            store = self.server.store
            with store.lock:
                if url.path.rstrip('/') in ('/auth/v1.0', '/v1.0') and self.command == 'GET':
                    return self.auth_v1()
                if url.path.rstrip('/') == '/v2.0/tokens' and self.command == 'POST':
                    return self.keystone_v2()
                if url.path.rstrip('/') == '/v3/auth/tokens' and self.command == 'POST':
                    return self.keystone_v3()
                self.storage(url.path)
        except Failure as failure:
            if failure.status in (400, 401) and self.raw_path.startswith(('/v2.0', '/v3')):
                title = MESSAGES[failure.status][0]
                message = failure.detail or ('The request you have made requires authentication.' if failure.status == 401 else 'The request body is malformed.')
                return self.send_json(failure.status, {'error': {'code': failure.status, 'title': title, 'message': message}})
            title, text = MESSAGES[failure.status]
            body = failure.detail or '<html><h1>%s</h1><p>%s</p></html>' % (title, text)
            headers = {'Www-Authenticate': 'Swift realm="unknown"'} if failure.status == 401 else None
            self.send(failure.status, body.encode(), headers, 'text/html; charset=UTF-8')

    # ------------------------------------------------------------ sign-in
    def base(self):
        return 'http://%s' % self.headers.get('Host', '%s:%d' % self.server.server_address[:2])

    def auth_v1(self):
        store, args = self.server.store, self.server.store.args
        user = self.headers.get('X-Auth-User') or self.headers.get('X-Storage-User') or ''
        key = self.headers.get('X-Auth-Key') or self.headers.get('X-Storage-Pass') or ''
        if user not in (args.user, args.tenant + ':' + args.user) or key != args.key:
            raise Failure(401)
        token = store.new_token()
        self.send(200, headers={'X-Storage-Url': store.storage_url(self.base(), store.regions[0]), 'X-Auth-Token': token,
                                'X-Storage-Token': token, 'X-Auth-Token-Expires': str(24 * 3600)})

    def request_json(self):
        try:
            return json.loads(self.data.decode('utf-8'))['auth']
        except (ValueError, KeyError, TypeError):
            raise Failure(400)

    def catalogue(self, v3):
        store = self.server.store
        endpoints = []
        for region in store.regions:
            url = store.storage_url(self.base(), region)
            if v3:
                endpoints += [{'id': uuid.uuid5(uuid.NAMESPACE_URL, face + url).hex, 'interface': face, 'region': region, 'region_id': region,
                               'url': url} for face in ('public', 'internal', 'admin')]
            else:
                endpoints.append({'region': region, 'tenantId': store.tenant_id, 'publicURL': url, 'internalURL': url, 'adminURL': url})
        identity = self.base() + ('/v3' if v3 else '/v2.0')
        keystone = [{'interface': 'public', 'region': store.regions[0], 'region_id': store.regions[0], 'url': identity}] if v3 \
            else [{'region': store.regions[0], 'publicURL': identity, 'internalURL': identity, 'adminURL': identity}]
        return [{'type': 'object-store', 'name': 'swift', 'endpoints': endpoints},
                {'type': 'identity', 'name': 'keystone', 'endpoints': keystone}]

    def keystone_v2(self):
        store, args = self.server.store, self.server.store.args
        auth = self.request_json()
        if not isinstance(auth, dict):
            raise Failure(400)
        creds = auth.get('passwordCredentials') or {}
        secret = creds.get('password')
        if 'RAX-KSKEY:apiKeyCredentials' in auth:
            creds = auth['RAX-KSKEY:apiKeyCredentials'] or {}
            secret = creds.get('apiKey')
        if creds.get('username') != args.user or secret != args.key:
            raise Failure(401)
        if auth.get('tenantName') not in (None, args.tenant) or auth.get('tenantId') not in (None, store.tenant_id):
            raise Failure(401, 'The request you have made requires authentication. (Disable insecure_debug mode to suppress these details.)')
        tenant = {'id': store.tenant_id, 'name': args.tenant, 'enabled': True, 'description': None}
        self.send_json(200, {'access': {
            'token': {'id': store.new_token(), 'issued_at': now_iso(), 'expires': now_iso(24 * 3600), 'tenant': tenant},
            'serviceCatalog': self.catalogue(False),
            'user': {'id': store.user_id, 'name': args.user, 'username': args.user, 'roles': [{'name': 'member'}]},
            'metadata': {'is_admin': 0, 'roles': []}}})

    def domain_matches(self, domain):
        store = self.server.store
        return isinstance(domain, dict) and (domain.get('id') == store.domain_id or domain.get('name') == store.args.domain)

    def keystone_v3(self):
        store, args = self.server.store, self.server.store.args
        auth = self.request_json()
        try:
            identity = auth['identity']
            user = identity['password']['user'] if 'password' in identity['methods'] else {}
        except (KeyError, TypeError):
            raise Failure(400)
        known = user.get('id') == store.user_id or (user.get('name') == args.user and self.domain_matches(user.get('domain')))
        if not known or user.get('password') != args.key:
            raise Failure(401)
        scope = auth.get('scope') or {}
        project = scope.get('project') if isinstance(scope, dict) else None
        if project is not None and project.get('id') != store.tenant_id and (project.get('name') != args.tenant or not self.domain_matches(project.get('domain'))):
            raise Failure(401, 'User %s has no access to project %s' % (store.user_id, project.get('id') or project.get('name')))
        domain = {'id': store.domain_id, 'name': args.domain}
        token = {'methods': ['password'], 'issued_at': now_iso(), 'expires_at': now_iso(24 * 3600),
                 'user': {'id': store.user_id, 'name': args.user, 'domain': domain, 'password_expires_at': None}}
        if scope != 'unscoped':
            token.update({'project': {'id': store.tenant_id, 'name': args.tenant, 'domain': domain},
                          'roles': [{'id': 'member', 'name': 'member'}], 'catalog': self.catalogue(True)})
        body = json.dumps({'token': token}).encode()
        self.send(201, body, {'X-Subject-Token': store.new_token()}, 'application/json')

    # ------------------------------------------------------------ storage
    def storage(self, path):
        store = self.server.store
        parts = path.lstrip('/').split('/', 4)
        if len(parts) < 3 or parts[1] != 'v1' or parts[0] not in store.regions or not parts[2]:
            raise Failure(404)
        region, account_name = parts[0], unquote(parts[2])
        container = unquote(parts[3]) if len(parts) > 3 and parts[3] else None
        obj = unquote(parts[4]) if len(parts) > 4 and parts[4] else None
        if account_name != 'AUTH_' + store.tenant_id:
            raise Failure(401 if self.token() is None else 403)
        account = store.account(region, account_name)
        owner = self.token() is not None
        if not owner and not self.allowed(account, container, obj, unquote(path)):
            raise Failure(401)
        if container is None:
            return self.account_call(account)
        if len(container) > 256:
            raise Failure(400, 'Container name length of %d longer than 256' % len(container))
        if obj is None:
            return self.container_call(account, container, owner)
        return self.object_call(account, container, obj)

    def token(self):
        token = self.headers.get('X-Auth-Token') or self.headers.get('X-Storage-Token')
        expiry = self.server.store.tokens.get(token)
        return token if expiry and expiry > time.time() else None

    def allowed(self, account, container, obj, path):
        box = account['containers'].get(container) if container else None
        if box is None or self.command not in ('GET', 'HEAD'):
            return False
        acl = [item.strip() for item in box['headers'].get('x-container-read', '').split(',')]
        if obj is None:
            return '.rlistings' in acl and '.r:*' in acl
        if '.r:*' in acl:
            return True
        return self.temp_url_valid(account, box, path)

    def temp_url_valid(self, account, box, path):
        sig, expires = self.query.get('temp_url_sig', ''), self.query.get('temp_url_expires', '')
        if not sig or not expires.isdigit() or int(expires) < time.time():
            return False
        keys = [meta.get(name) for meta, name in ((account['meta'], 'x-account-meta-temp-url-key'), (account['meta'], 'x-account-meta-temp-url-key-2'),
                                                  (box['headers'], 'x-container-meta-temp-url-key'), (box['headers'], 'x-container-meta-temp-url-key-2'))]
        digest = hashlib.sha256 if len(sig) == 64 else hashlib.sha1
        for key in filter(None, keys):
            for method in ('GET', 'HEAD') if self.command == 'HEAD' else ('GET',):
                expected = hmac.new(key.encode(), ('%s\n%s\n%s' % (method, expires, path)).encode(), digest).hexdigest()
                if hmac.compare_digest(expected, sig):
                    return True
        return False

    def meta_headers(self, prefix, target):
        for name, value in self.headers.items():
            lower = name.lower()
            if lower.startswith('x-remove-' + prefix):
                target.pop(lower.replace('x-remove-', 'x-', 1), None)
            elif lower.startswith('x-' + prefix):
                if value == '':
                    target.pop(lower, None)
                else:
                    target[lower] = value

    def listing(self, names, rows):
        prefix, delimiter = self.query.get('prefix', ''), self.query.get('delimiter', '')
        marker, end_marker = self.query.get('marker', ''), self.query.get('end_marker', '')
        limit = int(self.query.get('limit') or 10000)
        result = []
        for name in sorted(names):
            if not name.startswith(prefix) or (marker and name <= marker) or (end_marker and name >= end_marker):
                continue
            rest = name[len(prefix):]
            if delimiter and delimiter in rest:
                subdir = prefix + rest[:rest.index(delimiter) + len(delimiter)]
                if (not marker or subdir > marker) and (not result or result[-1].get('subdir') != subdir):
                    result.append({'subdir': subdir})
            else:
                result.append(rows(name))
            if len(result) >= limit:
                break
        return result

    def send_listing(self, result, headers):
        wants_json = self.query.get('format') == 'json' or 'application/json' in self.headers.get('Accept', '')
        if wants_json:
            return self.send_json(200, result, headers)
        text = ''.join((row.get('subdir') or row['name']) + '\n' for row in result)
        self.send(200 if text else 204, text.encode(), headers, 'text/plain; charset=utf-8' if text else None)

    def account_call(self, account):
        containers = account['containers']
        headers = {'X-Account-Container-Count': str(len(containers)),
                   'X-Account-Object-Count': str(sum(len(c['objects']) for c in containers.values())),
                   'X-Account-Bytes-Used': str(sum(len(o['data']) for c in containers.values() for o in c['objects'].values())),
                   'X-Timestamp': '%.5f' % account['created']}
        headers.update({name.title(): value for name, value in account['meta'].items()})
        if self.command in ('GET', 'HEAD'):
            if self.command == 'HEAD':
                return self.send(204, headers=headers)
            rows = lambda name: {'name': name, 'count': len(containers[name]['objects']), 'last_modified': listing_time(containers[name]['created']),
                                 'bytes': sum(len(o['data']) for o in containers[name]['objects'].values())}
            return self.send_listing(self.listing(containers, rows), headers)
        if self.command == 'POST':
            self.meta_headers('account-meta-', account['meta'])
            return self.send(204)
        raise Failure(405)

    def container_call(self, account, name, owner):
        containers = account['containers']
        box = containers.get(name)
        if self.command == 'PUT':
            if '/' in name:
                raise Failure(400, 'Container name cannot contain slashes')
            created = box is None
            if created:
                box = containers[name] = {'headers': {}, 'objects': {}, 'created': time.time()}
            self.container_headers(box)
            return self.send(201 if created else 202)
        if box is None:
            raise Failure(404)
        if self.command == 'POST':
            self.container_headers(box)
            return self.send(204)
        if self.command == 'DELETE':
            if box['objects']:
                raise Failure(409)
            del containers[name]
            return self.send(204)
        if self.command in ('GET', 'HEAD'):
            objects = box['objects']
            headers = {'X-Container-Object-Count': str(len(objects)), 'X-Container-Bytes-Used': str(sum(len(o['data']) for o in objects.values())),
                       'X-Timestamp': '%.5f' % box['created'], 'X-Storage-Policy': 'Policy-0'}
            headers.update({key.title(): value for key, value in box['headers'].items() if owner or not key.startswith(('x-container-read', 'x-container-write'))})
            if self.command == 'HEAD':
                return self.send(204, headers=headers)
            rows = lambda key: {'name': key, 'hash': objects[key]['etag'], 'bytes': len(objects[key]['data']),
                                'content_type': objects[key]['content_type'], 'last_modified': listing_time(objects[key]['modified'])}
            return self.send_listing(self.listing(objects, rows), headers)
        raise Failure(405)

    def container_headers(self, box):
        for name in ('x-container-read', 'x-container-write', 'x-storage-class'):
            value = self.headers.get(name)
            if value is not None:
                if value.strip():
                    box['headers'][name] = ','.join(item.strip() for item in value.split(',')) if name != 'x-storage-class' else value.strip()
                else:
                    box['headers'].pop(name, None)
            if self.headers.get('x-remove-' + name[2:]) is not None:
                box['headers'].pop(name, None)
        self.meta_headers('container-meta-', box['headers'])

    def new_object(self, data, content_type, meta, name):
        return {'data': data, 'etag': hashlib.md5(data).hexdigest(), 'modified': time.time(), 'meta': meta,
                'content_type': content_type or mimetypes.guess_type(name)[0] or 'application/octet-stream'}

    def source(self, account, location):
        location = unquote(location).lstrip('/')
        if '/' not in location:
            raise Failure(412, 'Destination header must be of the form <container name>/<object name>')
        box_name, key = location.split('/', 1)
        box = account['containers'].get(box_name)
        if box is None:
            raise Failure(404)
        return box, key

    def object_call(self, account, container, key):
        box = account['containers'].get(container)
        if box is None:
            raise Failure(404)
        objects = box['objects']
        item = objects.get(key)
        if self.command == 'PUT':
            meta = {}
            self.meta_headers('object-meta-', meta)
            copy_from = self.headers.get('X-Copy-From')
            if copy_from:
                source_box, source_key = self.source(account, copy_from)
                source = source_box['objects'].get(source_key)
                if source is None:
                    raise Failure(404)
                merged = dict(source['meta'])
                merged.update(meta)
                item = self.new_object(source['data'], self.headers.get('Content-Type') or source['content_type'], merged, key)
            else:
                item = self.new_object(self.data, self.headers.get('Content-Type'), meta, key)
                if self.headers.get('ETag') and self.headers['ETag'].strip('"').lower() != item['etag']:
                    raise Failure(422)
            objects[key] = item
            return self.send(201, headers={'Etag': item['etag'], 'Last-Modified': email.utils.formatdate(item['modified'], usegmt=True)})
        if item is None:
            raise Failure(404)
        if self.command == 'COPY':
            target_box, target_key = self.source(account, self.headers.get('Destination', ''))
            meta = dict(item['meta'])
            self.meta_headers('object-meta-', meta)
            copy = self.new_object(item['data'], item['content_type'], meta, target_key)
            target_box['objects'][target_key] = copy
            return self.send(201, headers={'Etag': copy['etag'], 'X-Copied-From': quote(container + '/' + key)})
        if self.command == 'POST':
            item['meta'] = {}
            self.meta_headers('object-meta-', item['meta'])
            if self.headers.get('Content-Type'):
                item['content_type'] = self.headers['Content-Type']
            return self.send(202)
        if self.command == 'DELETE':
            del objects[key]
            return self.send(204)
        if self.command in ('GET', 'HEAD'):
            headers = {'Etag': item['etag'], 'Last-Modified': email.utils.formatdate(item['modified'], usegmt=True),
                       'X-Timestamp': '%.5f' % item['modified'], 'Accept-Ranges': 'bytes'}
            headers.update({name.title(): value for name, value in item['meta'].items()})
            return self.send(200, item['data'], headers, item['content_type'])
        raise Failure(405)


def main():
    parser = argparse.ArgumentParser(description='OpenStack Swift stand-in (v1 auth, Keystone v2.0/v3, object storage).')
    parser.add_argument('--host', default='127.0.0.1')
    parser.add_argument('--port', type=int, default=8080, help='0 takes a free port')
    parser.add_argument('--user', default='demo')
    parser.add_argument('--key', default='secret', help='the API key (password) of the user')
    parser.add_argument('--tenant', default='demo', help='tenant (Keystone v2) / project (Keystone v3) name')
    parser.add_argument('--domain', default='Default', help='Keystone v3 domain name of the user and project')
    parser.add_argument('--regions', type=int, default=2, choices=(1, 2, 3))
    parser.add_argument('--verbose', action='store_true', help='log each request')
    args = parser.parse_args()
    server = ThreadingHTTPServer((args.host, args.port), Handler)
    server.daemon_threads = True
    server.store = Store(args)
    host, port = server.server_address[:2]
    print('Swift stand-in on http://%s:%d (v1 auth /auth/v1.0, Keystone /v2.0 and /v3; regions %s; tenant id %s)'
          % (host, port, ', '.join(server.store.regions), server.store.tenant_id), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
