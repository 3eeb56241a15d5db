#!/usr/bin/env python3
"""Stand-in for AWS Import/Export, the retired disk-shipping service (Python 3, standard library only).

AWS Import/Export has been retired and no emulator has it; this small server answers the Query API
(Version 2010-06-01, POST form or GET query, Signature Version 2 with HmacSHA1 or HmacSHA256) that TorbeRo
Explorer's ImportExportClient speaks:
  - CreateJob (JobType Import or Export, Manifest, ValidateOnly): checks the manifest's deviceId and bucket
    (exportBucket for export jobs), keeps the job and answers a new job id, a signature computed from the manifest
    with the account's secret key and the SIGNATURE file's contents, and a warning when no notificationEmail is given;
  - ListJobs (MaxJobs, Marker), GetStatus, CancelJob, UpdateJob and GetShippingLabel, from the jobs it keeps for
    the access key. A job's progress moves on with this server's clock: Pending, then every --step seconds
    Received, Processing, Completed; a job can be cancelled until it is being processed;
  - GET /shipping-label/<job id>: the shipping label of a job whose return address GetShippingLabel was given.
It checks the one access key and secret key it was started with. It keeps the jobs in memory for as long as it runs.

    python3 stubs/ImportExport/importexport_server.py --port 8082 --access-key AKIAEXAMPLE --secret-key secret --step 60
"""
import argparse, base64, hashlib, hmac, random, string, threading, time
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, quote, urlsplit
from xml.sax.saxutils import escape

XMLNS = 'http://importexport.amazonaws.com/doc/2010-06-01/'
STAGES = [('Pending', 'Pending', 'The specified job has not been received by AWS yet.'),
          ('Received', 'AtAWS', 'The device has been received by AWS.'),
          ('Processing', 'AtAWS', 'The device is being processed.'),
          ('Completed', 'Returned', 'The job is complete and the device has been shipped back.')]


class Failure(Exception):
    def __init__(self, status, code, message):
        super().__init__(message)
        self.status, self.code, self.message = status, code, message


def manifest_values(manifest):
    values = {}
    for line in manifest.replace('\r', '').split('\n'):
        key, colon, value = line.strip().lstrip('- ').partition(':')
        if colon and value.strip():
            values.setdefault(key.strip(), value.strip())
    return values


class Jobs:
    def __init__(self, args):
        self.args, self.jobs, self.lock = args, {}, threading.Lock()

    def stage(self, job):
        return min(int((time.time() - job['created']) // self.args.step), len(STAGES) - 1)

    def check(self, job_type, manifest):
        values = manifest_values(manifest)
        if 'manifestVersion' not in values:
            raise Failure(400, 'MalformedManifestException', 'The manifest has no manifestVersion.')
        for field in ['deviceId', 'exportBucket' if job_type == 'Export' else 'bucket']:
            if field not in values:
                raise Failure(400, 'MissingManifestFieldException', 'The manifest is missing the field %s.' % field)
        return '' if 'notificationEmail' in values else 'No notificationEmail in the manifest: nobody is told when the job moves on.'

    def signature(self, job_id, manifest):
        digest = hmac.new(self.args.secret_key.encode(), (job_id + '\n' + manifest).encode(), hashlib.sha1).digest()
        value = base64.b64encode(digest).decode()
        return value, 'version:2.0\nsigningMethod:HmacSHA1\njobId:%s\nsignature:%s\n' % (job_id, value)

    def get(self, job_id):
        job = self.jobs.get(job_id or '')
        if job is None:
            raise Failure(400, 'InvalidJobIdException', 'No such job: %s.' % job_id)
        return job

    def handle(self, action, p, host):
        with self.lock:
            if action == 'CreateJob':
                job_type, manifest = p.get('JobType'), p.get('Manifest', '')
                if job_type not in ('Import', 'Export'):
                    raise Failure(400, 'InvalidParameterException', 'JobType must be Import or Export.')
                warning = self.check(job_type, manifest)
                job_id = ''.join(random.choice(string.ascii_uppercase + string.digits) for _ in range(5))
                while job_id in self.jobs:
                    job_id = ''.join(random.choice(string.ascii_uppercase + string.digits) for _ in range(5))
                signature, contents = self.signature(job_id, manifest)
                if p.get('ValidateOnly') != 'true':
                    self.jobs[job_id] = {'type': job_type, 'manifest': manifest, 'created': time.time(), 'canceled': False, 'label': None}
                return ('<JobId>%s</JobId><JobType>%s</JobType><Signature>%s</Signature><SignatureFileContents>%s</SignatureFileContents>'
                        '<WarningMessage>%s</WarningMessage>' % (job_id, job_type, signature, escape(contents), escape(warning)))
            if action == 'ListJobs':
                ids = sorted(self.jobs, key=lambda i: self.jobs[i]['created'])
                if p.get('Marker') in ids:
                    ids = ids[ids.index(p['Marker']) + 1:]
                count = int(p.get('MaxJobs', '1000'))
                members = ''.join('<member><JobId>%s</JobId><CreationDate>%s</CreationDate><IsCanceled>%s</IsCanceled><JobType>%s</JobType></member>'
                                  % (i, iso(self.jobs[i]['created']), str(self.jobs[i]['canceled']).lower(), self.jobs[i]['type']) for i in ids[:count])
                return '<Jobs>%s</Jobs><IsTruncated>%s</IsTruncated>' % (members, str(len(ids) > count).lower())
            job = self.get(p.get('JobId') or p.get('jobIds.member.1'))
            job_id = p.get('JobId') or p.get('jobIds.member.1')
            stage = self.stage(job)
            if action == 'GetStatus':
                progress, location, message = ('Canceled', 'Canceled', 'The job has been canceled.') if job['canceled'] else STAGES[stage]
                values = manifest_values(job['manifest'])
                signature, contents = self.signature(job_id, job['manifest'])
                tracking = hashlib.md5(job_id.encode()).hexdigest()[:12].upper() if progress == 'Completed' else ''
                return ('<JobId>%s</JobId><JobType>%s</JobType><LocationCode>%s</LocationCode><LocationMessage>%s</LocationMessage>'
                        '<ProgressCode>%s</ProgressCode><ProgressMessage>%s</ProgressMessage><Carrier>%s</Carrier><TrackingNumber>%s</TrackingNumber>'
                        '<LogBucket>%s</LogBucket><LogKey>%s</LogKey><ErrorCount>0</ErrorCount><Signature>%s</Signature>'
                        '<SignatureFileContents>%s</SignatureFileContents><CurrentManifest>%s</CurrentManifest><CreationDate>%s</CreationDate>'
                        % (job_id, job['type'], location, message, progress, message, escape(values.get('carrier', '') if tracking else ''), tracking,
                           escape(values.get('logBucket', '')), escape(values.get('logPrefix', '')), signature, escape(contents),
                           escape(job['manifest']), iso(job['created'])))
            if job['canceled']:
                raise Failure(400, 'CanceledJobIdException', 'The job %s has been canceled.' % job_id)
            if action == 'CancelJob':
                if stage >= 2:
                    raise Failure(400, 'UnableToCancelJobIdException', 'The job %s is %s and cannot be canceled.' % (job_id, STAGES[stage][0].lower()))
                job['canceled'] = True
                return '<Success>true</Success>'
            if action == 'UpdateJob':
                if p.get('JobType') != job['type']:
                    raise Failure(400, 'InvalidParameterException', 'The job %s is an %s job.' % (job_id, job['type']))
                if stage > 0:
                    raise Failure(400, 'UnableToUpdateJobIdException', 'The job %s has been received and cannot be changed.' % job_id)
                warning = self.check(job['type'], p.get('Manifest', ''))
                if p.get('ValidateOnly') != 'true':
                    job['manifest'] = p.get('Manifest', '')
                return '<Success>true</Success><WarningMessage>%s</WarningMessage>' % escape(warning)
            if action == 'GetShippingLabel':
                address = [(k, p[k]) for k in ('street1', 'street2', 'city', 'stateOrProvince', 'postalCode', 'country', 'phoneNumber', 'email', 'fax', 'notes') if p.get(k)]
                if not any(k == 'street1' for k, _ in address):
                    raise Failure(400, 'MissingParameterException', 'The return address needs street1.')
                job['label'] = address
                return '<ShippingLabelURL>%s</ShippingLabelURL><Warning></Warning>' % escape('http://%s/shipping-label/%s' % (host, job_id))
        raise Failure(400, 'InvalidAction', 'Unknown action %s.' % action)

    def label(self, job_id):
        with self.lock:
            job = self.jobs.get(job_id)
            if job is None or not job['label']:
                return None
            values = manifest_values(job['manifest'])
            lines = ['AWS Import/Export shipping label', 'Job ID: ' + job_id, 'Device ID: ' + values.get('deviceId', ''), 'Return to:']
            return '\n'.join(lines + ['  %s: %s' % pair for pair in job['label']]) + '\n'


def iso(seconds):
    return datetime.fromtimestamp(seconds, timezone.utc).strftime('%Y-%m-%dT%H:%M:%SZ')


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def log_message(self, format, *args):
        if self.server.args.verbose:
            super().log_message(format, *args)

    def reply(self, status, body, content_type='text/xml'):
        data = body.encode()
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path.startswith('/shipping-label/'):
            text = self.server.jobs.label(url.path[len('/shipping-label/'):])
            return self.reply(200, text, 'text/plain') if text else self.reply(404, 'No shipping label.\n', 'text/plain')
        self.call('GET', url.path, url.query)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', '0'))).decode()
        self.call('POST', urlsplit(self.path).path, body)

    def call(self, method, path, query):
        pairs = parse_qsl(query, keep_blank_values=True)
        p = dict(pairs)
        action = p.get('Action', '')
        try:
            self.authenticate(method, path, pairs, p)
            result = self.server.jobs.handle(action, p, self.headers.get('Host', ''))
            self.reply(200, '<%sResponse xmlns="%s"><%sResult>%s</%sResult><ResponseMetadata><RequestId>%s</RequestId></ResponseMetadata></%sResponse>'
                       % (action, XMLNS, action, result, action, request_id(), action))
        except Failure as f:
            self.reply(f.status, '<ErrorResponse xmlns="%s"><Error><Type>Sender</Type><Code>%s</Code><Message>%s</Message></Error><RequestId>%s</RequestId></ErrorResponse>'
                       % (XMLNS, f.code, escape(f.message), request_id()))

    def authenticate(self, method, path, pairs, p):
        args = self.server.args
        if p.get('AWSAccessKeyId') != args.access_key:
            raise Failure(403, 'InvalidAccessKeyIdException', 'The AWS Access Key Id you provided does not exist in our records.')
        algorithm = {'HmacSHA1': hashlib.sha1, 'HmacSHA256': hashlib.sha256}.get(p.get('SignatureMethod'))
        if p.get('SignatureVersion') != '2' or algorithm is None:
            raise Failure(400, 'InvalidParameterException', 'Only Signature Version 2 with HmacSHA1 or HmacSHA256 is supported.')
        canonical = '&'.join('%s=%s' % (quote(k, safe='-_.~'), quote(v, safe='-_.~')) for k, v in sorted(pairs) if k != 'Signature')
        text = '%s\n%s\n%s\n%s' % (method, self.headers.get('Host', '').lower(), path or '/', canonical)
        expected = base64.b64encode(hmac.new(args.secret_key.encode(), text.encode(), algorithm).digest()).decode()
        if not hmac.compare_digest(expected, p.get('Signature', '')):
            raise Failure(403, 'SignatureDoesNotMatch', 'The request signature we calculated does not match the signature you provided.')


def request_id():
    return ''.join(random.choice('0123456789abcdef') for _ in range(32))


def main():
    parser = argparse.ArgumentParser(description='AWS Import/Export stand-in (Query API 2010-06-01).')
    parser.add_argument('--host', default='127.0.0.1')
    parser.add_argument('--port', type=int, default=8082, help='0 takes a free port')
    parser.add_argument('--access-key', default='AKIAEXAMPLE')
    parser.add_argument('--secret-key', default='secret')
    parser.add_argument('--step', type=float, default=60, help='seconds between two stages of a job')
    parser.add_argument('--verbose', action='store_true', help='log each request')
    args = parser.parse_args()
    server = ThreadingHTTPServer((args.host, args.port), Handler)
    server.daemon_threads = True
    server.args, server.jobs = args, Jobs(args)
    host, port = server.server_address[:2]
    print('AWS Import/Export stand-in on http://%s:%d/ (access key %s, a stage every %g s)' % (host, port, args.access_key, args.step), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
