// Stand-in for the Google Apps Script web app: answers GetData with the rows of stubs/sheets/<ssid>/<sheet>.csv.
const http = require('http'), fs = require('fs');
const [port = 8080, password = 'secret'] = process.argv.slice(2);
http.createServer((req, res) => {
  const query = new URL(req.url, 'http://localhost').searchParams;
  if (query.get('pass') !== password) return res.end(JSON.stringify('Incorrect Password.'));
  const file = `${__dirname}/sheets/${query.get('ssid')}/${query.get('sheet')}.csv`;
  if (query.get('action') !== 'GetData' || !fs.existsSync(file)) { res.statusCode = 404; return res.end(); }
  const [head, ...rows] = fs.readFileSync(file, 'utf8').trim().split(/\r?\n/).map(line => line.split(','));
  const value = cell => ({ TRUE: true, FALSE: false })[cell] ?? cell;
  res.end(JSON.stringify(rows.map(row => Object.fromEntries(head.map((name, i) => [name, value(row[i])])))));
}).listen(port, '127.0.0.1');
