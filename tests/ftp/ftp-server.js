// The FTP server the FTP tests start (tests/FtpServer.cs): node ftp-server.js PORT ROOT USER PASSWORD [TLS-KEY TLS-CERT]
// (npm ftp-srv on 127.0.0.1; passive data ports on 127.0.0.1; anonymous logins and USER/PASSWORD get ROOT).
const fs = require('fs');
const bunyan = require('bunyan');
const FtpSrv = require('ftp-srv');
const tls = require('tls');
const registry = require('ftp-srv/src/commands/registry');

// ftp-srv wraps the socket in TLS only once its answer to AUTH TLS has been written, so a client's TLS hello that
// comes in between is read as a command: here the socket is wrapped as soon as the answer is queued.
const auth = registry.AUTH.handler;
registry.AUTH.handler = function (args) {
	if (!this.server.options.tls || this.secure || args.command.arg.toUpperCase() !== 'TLS') return auth.call(this, args);
	const socket = this.commandSocket;
	socket.write('234 Honored\r\n');
	this.commandSocket = new tls.TLSSocket(socket, { isServer: true, secureContext: tls.createSecureContext(this.server.options.tls) });
	['data', 'timeout', 'end', 'close', 'drain', 'error'].forEach((event) => this.commandSocket.on(event, (...rest) => socket.emit(event, ...rest)));
	this.secure = true;
	return Promise.resolve();
};

const [port, root, user, password, key, cert] = process.argv.slice(2);
const server = new FtpSrv({
	url: 'ftp://127.0.0.1:' + port,
	pasv_url: '127.0.0.1',
	anonymous: true,
	tls: key ? { key: fs.readFileSync(key), cert: fs.readFileSync(cert) } : false,
	log: bunyan.createLogger({ name: 'ftp-srv', level: 'error' })
});
server.on('login', ({ username, password: given }, resolve, reject) => {
	if (username === 'anonymous' || (username === user && given === password)) {
		resolve({ root: root });
	} else {
		reject(new Error('Wrong user name or password'));
	}
});
server.listen().then(() => console.log('listening on ' + port));
