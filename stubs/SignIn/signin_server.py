#!/usr/bin/env python3
"""Stand-in for the OAuth 2.0 sign-in services of OneDrive, OneDrive for Business, Google Drive and Amazon Cloud Drive
(Microsoft, Google and Amazon accounts; Python 3, standard library only).

The real sign-in pages cannot be reached from this machine. This plain server does what they do for an installed
application that signs in with the authorization-code flow:
  - GET /authorize?client_id=..&redirect_uri=..&response_type=code&scope=.. (the sign-in page): makes a new one-time
    code for that client and redirect URI and answers 302 to redirect_uri?code=CODE (&state= is passed on); a request
    without client_id or redirect_uri, or with another response_type, is redirected back with error=invalid_request.
  - POST /token (form fields): grant_type=authorization_code with the code, client_id and redirect_uri it was made for
    answers {"access_token", "refresh_token", "token_type": "Bearer", "expires_in": 3600}; the code then is spent.
    grant_type=refresh_token with a refresh token it issued answers a new access token. Anything else is answered
    400 {"error": "invalid_grant", "error_description": ...}.
  - POST /revoke (form field token): forgets a refresh or access token it issued (200), else 400 invalid_token.
It keeps its codes and tokens in memory for as long as it runs.

    python3 stubs/SignIn/signin_server.py --port 8082
"""
import argparse, json, secrets, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlencode, urlsplit

LOCK = threading.Lock()
CODES = {}
TOKENS = {}


def first(fields, name):
    return fields.get(name, [None])[0]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != '/authorize':
            return self.answer(404, {'error': 'not_found'})
        query = parse_qs(url.query)
        client, redirect = first(query, 'client_id'), first(query, 'redirect_uri')
        if redirect is None:
            return self.answer(400, {'error': 'invalid_request', 'error_description': 'redirect_uri is missing.'})
        answer = {'state': first(query, 'state')} if first(query, 'state') else {}
        if client is None or first(query, 'response_type') != 'code':
            answer.update(error='invalid_request', error_description='client_id and response_type=code are required.')
        else:
            code = secrets.token_urlsafe(24)
            with LOCK:
                CODES[code] = (client, redirect)
            answer['code'] = code
        self.send_response(302)
        self.send_header('Location', redirect + ('&' if '?' in redirect else '?') + urlencode(answer))
        self.send_header('Content-Length', '0')
        self.end_headers()

    def do_POST(self):
        url = urlsplit(self.path)
        form = parse_qs(self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode())
        if url.path == '/token':
            return self.token(form)
        if url.path == '/revoke':
            with LOCK:
                known = TOKENS.pop(first(form, 'token'), None)
                for token, issued in list(TOKENS.items()):
                    if known is not None and issued == known:
                        del TOKENS[token]
            return self.answer(200, {}) if known else self.answer(400, {'error': 'invalid_token'})
        self.answer(404, {'error': 'not_found'})

    def token(self, form):
        grant, client = first(form, 'grant_type'), first(form, 'client_id')
        with LOCK:
            if grant == 'authorization_code':
                issued = CODES.get(first(form, 'code'))
                if issued is None or issued != (client, first(form, 'redirect_uri')):
                    return self.refuse('The code is unknown, spent, or was made for another client or redirect URI.')
                del CODES[first(form, 'code')]
                refresh = 'rt-' + secrets.token_urlsafe(24)
                TOKENS[refresh] = (client, refresh)
            elif grant == 'refresh_token':
                refresh = first(form, 'refresh_token')
                if not refresh or refresh not in TOKENS or not refresh.startswith('rt-'):
                    return self.refuse('The refresh token is unknown or revoked.')
            else:
                return self.answer(400, {'error': 'unsupported_grant_type'})
            access = 'at-' + secrets.token_urlsafe(24)
            TOKENS[access] = TOKENS[refresh]
        answer = {'access_token': access, 'token_type': 'Bearer', 'expires_in': 3600}
        if grant == 'authorization_code':
            answer['refresh_token'] = refresh
        self.answer(200, answer)

    def refuse(self, description):
        self.answer(400, {'error': 'invalid_grant', 'error_description': description})

    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


def main():
    parser = argparse.ArgumentParser(description='OAuth 2.0 sign-in stand-in (authorize page, token exchange, revocation).')
    parser.add_argument('--host', default='127.0.0.1')
    parser.add_argument('--port', type=int, default=8082)
    args = parser.parse_args()
    server = ThreadingHTTPServer((args.host, args.port), Handler)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
