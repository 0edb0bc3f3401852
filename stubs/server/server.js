// Stand-in of the ordering server (a server that commands this client): a Socket.IO 2 server on
// 127.0.0.1:2055 (PORT) that answers what printer_rest emits, with the account in account.json.
//   POST /emit/<event>  pushes the JSON body as <event> to every connected client
//   GET  /received      the events the clients emitted, in order, as JSON
//   GET  /panel.zip     the offline panel (the folder panel/, or PANEL_DIR) as a ZIP
const http = require('http');
const fs = require('fs');
const path = require('path');
const AdmZip = require('adm-zip');

const account = JSON.parse(fs.readFileSync(process.env.ACCOUNT || path.join(__dirname, 'account.json'), 'utf8'));
const received = [];
let nextOrderId = 1000;

const server = http.createServer((req, res) => {
  let body = '';
  req.on('data', chunk => { body += chunk; });
  req.on('end', () => {
    if (req.method === 'POST' && req.url.startsWith('/emit/')) {
      io.emit(req.url.substring(6), body ? JSON.parse(body) : {});
      res.end(JSON.stringify({ clients: Object.keys(io.sockets.sockets).length }));
    } else if (req.url === '/received') {
      res.setHeader('Content-Type', 'application/json');
      res.end(JSON.stringify(received));
    } else if (req.url === '/panel.zip') {
      const zip = new AdmZip();
      zip.addLocalFolder(process.env.PANEL_DIR || path.join(__dirname, 'panel'));
      res.setHeader('Content-Type', 'application/zip');
      res.end(zip.toBuffer());
    } else {
      res.statusCode = 404;
      res.end();
    }
  });
});
const io = require('socket.io')(server);

function parse(data) {
  return typeof data === 'string' ? JSON.parse(data) : data;
}

io.on('connection', socket => {
  const log = (event, data) => {
    received.push({ event, data });
    console.log(event, JSON.stringify(data));
  };
  socket.on('printer_user', data => {
    log('printer_user', data);
    socket.emit('ok_connection_printer');
  });
  socket.on('get_user_info_login_in_printer', data => {
    const user = parse(data);
    log('get_user_info_login_in_printer', { phone_number: user.phone_number });
    if (user.phone_number === account.mobile && user.password === account.password) {
      socket.emit('res_get_user_info_login_in_printer', {
        status: true, info: account.info, branches: account.branches, constant: account.constant, version: account.version
      });
    } else {
      socket.emit('res_get_user_info_login_in_printer', { status: false, msg: 'نام کاربری یا رمز عبور اشتباه است' });
    }
  });
  socket.on('save_offline_order', data => {
    const order = parse(data);
    log('save_offline_order', order);
    socket.emit('res_save_offline_order', { key: order.key, order_id: nextOrderId++, message: 'سفارش ثبت شد' });
  });
  socket.on('print_this_order', data => log('print_this_order', parse(data)));
});

server.listen(process.env.PORT || 2055, '127.0.0.1', () => console.log('listening on 127.0.0.1:' + (process.env.PORT || 2055)));
