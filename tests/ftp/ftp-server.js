// The FTP server the FTP tests start (tests/FtpServer.cs): node ftp-server.js PORT ROOT USER PASSWORD [TLS-KEY TLS-CERT]
// (npm ftp-srv on 127.0.0.1; passive data ports on 127.0.0.1; anonymous logins and USER/PASSWORD get ROOT).
const fs = require('fs');
const bunyan = require('bunyan');
const FtpSrv = require('ftp-srv');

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
