// Checks the client's page (001_Bot/src/BotClient/ui) in Chromium against the running client.
// It starts the server stand-in and Bot.exe (built with the WebView2 stand-in, so run this under
// xvfb-run) and relays the page's chrome.webview to Bot.exe's standard input and output, one JSON
// line per message. Prints "Failed: N, Passed: N" like the test runner.
const { chromium } = require('playwright-core');
const { spawn } = require('child_process');
const fs = require('fs'), os = require('os'), path = require('path'), https = require('https');
const root = path.resolve(__dirname, '../..');
const ui = path.join(root, '001_Bot/src/BotClient/ui');
const home = fs.mkdtempSync(path.join(os.tmpdir(), 'bot-page-'));
const children = [];

function run(command, args, env, onLine) {
  const child = spawn(command, args, { env: { ...process.env, ...env }, stdio: ['pipe', 'pipe', 'inherit'] });
  let rest = '';
  child.stdout.on('data', chunk => {
    const lines = (rest + chunk).split('\n');
    rest = lines.pop();
    lines.forEach(onLine);
  });
  children.push(child);
  return child;
}
const waitFor = (check, what, seconds = 30) => new Promise((resolve, reject) => {
  const end = Date.now() + seconds * 1000;
  const timer = setInterval(() => {
    const value = check();
    if (value) { clearInterval(timer); resolve(value); }
    else if (Date.now() > end) { clearInterval(timer); reject(new Error('timed out waiting for ' + what)); }
  }, 100);
});

let server, endpoint, certificate;
let bot, navigated;
const sent = [];
// Actions that would open a dialog, a browser, reach outside this machine, close the window or
// (with the stand-in's normal frame) hide the window buttons are answered here during the controls check instead of going to Bot.exe.
let answered = {};

function startBot() {
  navigated = false;
  bot = run('mono', [path.join(root, '001_Bot/src/BotClient/bin/Debug/net48/Bot.exe')], {
    HOME: home, XDG_DATA_HOME: path.join(home, 'data'), MONO_IOMAP: 'all', ONYX_ENDPOINT: endpoint,
    ONYX_CERTIFICATE_SHA256: certificate, ONYX_UPDATE_SITE: 'http://127.0.0.1:9'
  }, line => {
    if (line.startsWith('navigated https://bot.local/index.html')) navigated = true;
    else if (line.startsWith('{')) page.evaluate(data => window.fromBot(data), JSON.parse(line)).catch(() => {});
  });
  return waitFor(() => navigated, 'Bot.exe');
}

function serverCall(method, route, body, token) {
  return new Promise((resolve, reject) => {
    const request = https.request(endpoint + route, {
      method, rejectUnauthorized: false,
      headers: { 'Content-Type': 'application/json', ...(token ? { Authorization: 'Bearer ' + token } : {}) }
    }, response => {
      let text = '';
      response.on('data', chunk => text += chunk).on('end', () => resolve(JSON.parse(text)));
    }).on('error', reject);
    request.end(body ? JSON.stringify(body) : undefined);
  });
}

let page;
async function openPage(browser) {
  page = await browser.newPage({ viewport: { width: 1100, height: 700 } });
  page.on('console', message => { if (/Content Security Policy|Error/.test(message.text())) problems.push(message.text()); });
  page.on('pageerror', error => problems.push(error.message));
  await page.exposeFunction('toBot', line => {
    const message = JSON.parse(line);
    sent.push(message.action);
    if (message.action in answered) page.evaluate(data => window.fromBot(data), { id: message.id, ...answered[message.action] });
    else bot.stdin.write(line + '\n');
  });
  await page.addInitScript(() => {
    const target = new EventTarget();
    window.chrome = { webview: {
      postMessage: message => window.toBot(JSON.stringify(message)),
      addEventListener: (type, listener) => target.addEventListener(type, listener)
    } };
    window.fromBot = data => target.dispatchEvent(new MessageEvent('message', { data }));
  });
  // The files come as BotWindow serves them, under its content policy; nothing else loads.
  await page.route('**/*', route => {
    const url = new URL(route.request().url());
    const file = path.join(ui, url.pathname.slice(1));
    if (url.origin !== 'https://bot.local' || !fs.existsSync(file)) return route.fulfill({ status: 403, body: '' });
    route.fulfill({ status: 200, body: fs.readFileSync(file), headers: {
      'Content-Type': { '.css': 'text/css', '.js': 'text/javascript' }[path.extname(file)] || 'text/html',
      'Content-Security-Policy': "default-src 'none'; script-src 'self'; style-src 'self'; img-src 'self' data:; connect-src 'none'; base-uri 'none'; form-action 'none'"
    } });
  });
  await page.goto('https://bot.local/index.html');
}
const shot = name => process.env.SHOTS && page.screenshot({ path: path.join(process.env.SHOTS, name + '.png') });
const problems = [];

async function signInPickBotSendAndSeeTheReply(browser) {
  await startBot();
  await openPage(browser);
  await page.waitForSelector('#signin:not([hidden])');
  await shot('signin');
  await page.fill('#username', 'owner');
  await page.fill('#password', 'wrong');
  await page.click('#signin button');
  await page.waitForSelector('#status.error');
  await page.fill('#password', 'onyx');
  await page.check('#remember');
  await page.click('#signin button');
  await page.waitForSelector('#app:not([hidden])');
  await page.fill('#new-bot-name', 'Helper');
  await page.click('#new-bot button');
  await page.waitForSelector('#chat:not([hidden]) #chat-title:text("Helper")');
  await page.fill('#message', 'hello there https://example.org');
  await page.click('#send');
  await page.waitForSelector('#messages li.assistant:has-text("Received 3 words: hello there https://example.org")');
  await page.waitForSelector('#messages li.user small:text("succeeded")');
  await shot('chat');
  for (const action of ['bootstrap', 'ui-ready', 'login', 'pending', 'api', 'notify', 'unread-count'])
    if (!sent.includes(action)) throw new Error('never sent ' + action);
  // Remembered: a new start restores the session without signing in.
  bot.kill();
  await page.close();
  await startBot();
  await openPage(browser);
  await page.waitForSelector('#bots button:has-text("Helper")');
}

async function eachControlSendsItsAction() {
  answered = {
    'file-upload': { result: { files: [] } }, 'file-save': { result: { saved: true } },
    'local-install': { error: 'Not in this check', status: 0 }, 'external-open': { result: {} },
    'window-close': { result: {} }, 'window-minimize': { result: { integrated: true } },
    'window-maximize': { result: { integrated: true, maximized: true } }, 'update-check': { result: { available: true, version: '1.0.0', latest: '1.0.1' } },
    'update-prepare': { result: { ready: true, version: '1.0.1' } }, 'update-install': { result: { restarting: true } }
  };
  const token = (await serverCall('POST', '/v1/auth/login', { username: 'owner', password: 'onyx' })).access_token;
  const id = (await serverCall('GET', '/v1/bots', null, token)).bots[0].id;
  await serverCall('POST', `/v1/bots/${id}/files/upload`, { upload_id: 'a'.repeat(32), name: 'a.txt', size: 2, offset: 0, data: 'aGk=' }, token);
  await page.click('#bots button');
  await page.waitForSelector('#bot-files li', { state: 'attached' });
  await page.evaluate(() => {
    document.querySelector('details').open = true;
    window.fromBot({ event: 'window-state', integrated: true, maximized: false });
  });
  const controls = [
    ['#messages .copy', 'clipboard'], ['#messages a', 'external-open'], ['#attach', 'file-upload'],
    ['#bot-files button', 'file-save'], ['#window-minimize', 'window-minimize'], ['#window-maximize', 'window-maximize'],
    ['#window-close', 'window-close'], ['#theme', 'window-theme'], ['#show-notes', 'api'], ['#notes-attach', 'file-upload'],
    ['#show-local', 'local-status'], ['#local-refresh', 'local-refresh'], ['#local-offer-handled', 'local-offer-handled'],
    ['#local-install', 'local-install'], ['#local-enable', 'local-enable'], ['#local-folder', 'local-folder'],
    ['#local-open-folder', 'local-open-folder'], ['#local-configure', 'local-configure'], ['#local-vps', 'local-configure'],
    ['#show-update', null], ['#update-check', 'update-check'], ['#update-prepare', 'update-prepare'],
    ['#update-install', 'update-install'], ['#logout', 'logout']
  ];
  for (const [selector, action] of controls) {
    const before = sent.length;
    await page.click(selector);
    if (action) await waitFor(() => sent.slice(before).includes(action), selector + ' to send ' + action, 10);
    if (selector === '#local-vps') await shot('local');
  }
  await page.waitForSelector('#signin:not([hidden])');
}

(async () => {
  let passed = 0, failed = 0, browser;
  try {
    server = run('dotnet', [path.join(root, 'stubs/BotServer/bin/Debug/net10.0/BotServer.dll'), '0'], {}, line => {
      const match = /^listening (\S+) certificate (\w+)/.exec(line);
      if (match) [, endpoint, certificate] = match;
    });
    await waitFor(() => certificate, 'the server stand-in');
    browser = await chromium.launch({ executablePath: process.env.CHROMIUM || '/usr/bin/chromium',
      args: ['--no-sandbox', '--disable-gpu', '--no-first-run', '--disable-background-networking', '--disable-component-update', '--disable-sync'] });
    for (const test of [signInPickBotSendAndSeeTheReply, eachControlSendsItsAction]) {
      try {
        problems.length = 0;
        await test(browser);
        if (problems.length) throw new Error(problems.join('; '));
        passed++;
        console.log('passed ' + test.name);
      } catch (error) {
        failed++;
        console.log('failed ' + test.name + ': ' + error.message);
      }
    }
  } finally {
    if (browser) await browser.close();
    children.forEach(child => child.kill());
    fs.rmSync(home, { recursive: true, force: true });
  }
  console.log(`Failed: ${failed}, Passed: ${passed}`);
  process.exitCode = failed ? 1 : 0;
})();
