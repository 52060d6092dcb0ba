// Checks the client's page (Bot/src/BotClient/ui) in Chromium against the running client.
// It starts the server stand-in, an update site and Bot.exe (built with the WebView2 stand-in, so
// run this under xvfb-run) and relays the page's chrome.webview to Bot.exe's standard input and
// output, one JSON line per message: every action goes to Bot.exe and every reply comes from it.
// Bot.exe also answers which files are served. Prints "Failed: N, Passed: N" like the test runner.
const { chromium } = require('playwright-core');
const { spawn, execFileSync } = require('child_process');
const assert = require('assert');
const fs = require('fs'), os = require('os'), path = require('path'), https = require('https'), net = require('net');
const root = path.resolve(__dirname, '../..');
const ui = path.join(root, 'Bot/src/BotClient/ui');
const home = fs.mkdtempSync(path.join(os.tmpdir(), 'bot-page-'));
const site = fs.mkdtempSync(path.join(os.tmpdir(), 'bot-site-'));
const children = [];

function run(command, args, env, onLine, stderr = 'inherit') {
  const child = spawn(command, args, { env: { ...process.env, ...env }, stdio: ['pipe', 'pipe', stderr] });
  child.stdin.on('error', () => {});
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
const within = (promise, what, seconds = 30) => Promise.race([promise, new Promise((resolve, reject) =>
  setTimeout(() => reject(new Error('timed out waiting for ' + what)), seconds * 1000).unref())]);

// Bot.exe reaches the server stand-in through this relay, so a check can cut the server off or put
// a new one behind the same address.
let server, upstream, certificate, online = true;
const links = new Set();
const relay = net.createServer(socket => {
  if (!online) return socket.destroy();
  const other = net.connect(upstream, '127.0.0.1');
  for (const [from, to] of [[socket, other], [other, socket]]) {
    links.add(from);
    from.pipe(to);
    from.on('error', () => to.destroy()).on('close', () => { links.delete(from); to.destroy(); });
  }
});
function setOnline(value) {
  online = value;
  if (!value) links.forEach(socket => socket.destroy());
}
async function startServer() {
  if (server) server.kill();
  let port;
  server = run('dotnet', [path.join(root, 'stubs/BotServer/bin/Debug/net10.0/BotServer.dll'), '0'], {}, line => {
    const match = /^listening https:\/\/127\.0\.0\.1:(\d+) certificate (\w+)/.exec(line);
    if (match) [, port, certificate] = match;
  });
  upstream = await waitFor(() => port, 'the server stand-in');
}
function serverCall(method, route, body, token) {
  return new Promise((resolve, reject) => {
    const request = https.request(`https://127.0.0.1:${upstream}${route}`, {
      method, rejectUnauthorized: false,
      headers: { 'Content-Type': 'application/json', ...(token ? { Authorization: 'Bearer ' + token } : {}) }
    }, response => {
      let text = '';
      response.on('data', chunk => text += chunk).on('end', () => resolve(JSON.parse(text)));
    }).on('error', reject);
    request.end(body ? JSON.stringify(body) : undefined);
  });
}
const freePort = () => new Promise(resolve => {
  const probe = net.createServer().listen(0, '127.0.0.1', () => {
    const { port } = probe.address();
    probe.close(() => resolve(port));
  });
});

let bot, page, updateSite, closedPort;
// Requests the page sent whose reply a check waits for, by id; the actions a check waits for; and
// the files asked of Bot.exe.
const asked = new Map(), expected = [], resources = new Map();

function startBot() {
  let navigated = false;
  const child = bot = run('mono', [path.join(root, 'Bot/src/BotClient/bin/Debug/net48/Bot.exe')], {
    HOME: home, XDG_DATA_HOME: path.join(home, 'data'), MONO_IOMAP: 'all',
    ONYX_ENDPOINT: `https://127.0.0.1:${relay.address().port}`, ONYX_CERTIFICATE_SHA256: certificate,
    ONYX_UPDATE_SITE: updateSite,
    // Codex's installer (chatgpt.com) goes through a proxy on a closed port: nothing leaves this machine.
    http_proxy: `http://127.0.0.1:${closedPort}`, no_proxy: '127.0.0.1'
  }, line => {
    if (child !== bot) return;
    const resource = /^resource (\d+) (\S+) (\d+)/.exec(line);
    if (line.startsWith('navigated https://bot.local/index.html')) navigated = true;
    else if (resource) resources.get(resource[2])?.shift()?.({ status: +resource[1], length: +resource[3] });
    else if (line.startsWith('{')) {
      const message = JSON.parse(line), question = asked.get(message.id);
      if (question) {
        asked.delete(message.id);
        question.resolve({ request: question.request, reply: message });
      }
      page.evaluate(data => window.fromBot(data), message).catch(() => {});
    }
  });
  return waitFor(() => navigated, 'Bot.exe');
}
function stopBot() {
  return new Promise(resolve => {
    if (bot.exitCode !== null || bot.signalCode) return resolve();
    bot.once('exit', resolve);
    bot.kill();
  });
}
// Asks Bot.exe for a file of the page, as the WebView asks BotWindow: {status, length}.
function resource(uri) {
  return new Promise(resolve => {
    if (!resources.has(uri)) resources.set(uri, []);
    resources.get(uri).push(resolve);
    bot.stdin.write('request ' + uri + '\n');
  });
}

async function openPage(browser) {
  asked.clear();
  page = await browser.newPage({ viewport: { width: 1100, height: 700 } });
  page.setDefaultTimeout(15000);
  page.on('console', message => { if (/Content Security Policy|Error/.test(message.text())) problems.push(message.text()); });
  page.on('pageerror', error => problems.push(error.message));
  await page.exposeFunction('toBot', line => {
    const request = JSON.parse(line);
    const index = expected.findIndex(wish => wish.action === request.action && wish.test(request.data));
    if (index >= 0) asked.set(request.id, { request, resolve: expected.splice(index, 1)[0].resolve });
    bot.stdin.write(line + '\n');
  });
  await page.addInitScript(() => {
    const target = new EventTarget();
    window.chrome = { webview: {
      postMessage: message => window.toBot(JSON.stringify(message)),
      addEventListener: (type, listener) => target.addEventListener(type, listener)
    } };
    window.fromBot = data => target.dispatchEvent(new MessageEvent('message', { data }));
  });
  // Bot.exe says which files it serves; their bytes are those of the ui folder, which Bot.exe embeds.
  await page.route('**/*', async route => {
    const url = route.request().url();
    const { status, length } = await resource(url);
    if (status !== 200) {
      problems.push(`Bot.exe refused ${url}`);
      return route.fulfill({ status, body: '' });
    }
    const name = new URL(url).pathname.slice(1), file = path.join(ui, name);
    const body = fs.existsSync(file) ? fs.readFileSync(file) : Buffer.alloc(0);
    if (body.length !== length) problems.push(`Bot.exe holds another ${name} than the ui folder: build the client`);
    route.fulfill({ status, body, headers: {
      'Content-Type': { '.css': 'text/css', '.js': 'text/javascript' }[path.extname(name)] || 'text/html',
      'Content-Security-Policy': "default-src 'none'; script-src 'self'; style-src 'self'; img-src 'self' data:; connect-src 'none'; base-uri 'none'; form-action 'none'"
    } });
  });
  await page.goto('https://bot.local/index.html');
}
async function restart(browser) {
  await page.close();
  await stopBot();
  await startBot();
  await openPage(browser);
}
const shot = name => process.env.SHOTS && page.screenshot({ path: path.join(process.env.SHOTS, name + '.png') });
const problems = [];

// Bot.exe's reply to the next request of this action the page sends (whose data passes test), as
// {request, reply}.
function nextReply(action, test = () => true) {
  return new Promise(resolve => expected.push({ action, test, resolve }));
}
// Clicks the control and returns Bot.exe's reply to the action the click sends.
async function click(selector, action, test) {
  const answer = nextReply(action, test);
  await page.click(selector);
  return within(answer, `Bot.exe's reply to ${action} from ${selector}`);
}
const posts = route => data => data.method === 'POST' && data.path === route;
// The reply holds these result fields, or this error.
function replied({ reply }, expect) {
  if (typeof expect === 'string') return assert.strictEqual(reply.error, expect, JSON.stringify(reply));
  assert.strictEqual(reply.error, undefined, JSON.stringify(reply));
  for (const key in expect) assert.deepStrictEqual(reply.result[key], expect[key], `${key} in ${JSON.stringify(reply)}`);
}
// Waits until the element shows this text.
async function shows(selector, text) {
  try {
    await page.waitForFunction(([selector, text]) => document.querySelector(selector)?.textContent === text, [selector, text], { timeout: 10000 });
  } catch {
    const shown = await page.evaluate(selector => document.querySelector(selector)?.textContent, selector);
    throw new Error(`${selector} shows ${JSON.stringify(shown)}, not ${JSON.stringify(text)}`);
  }
}
const hidden = selector => page.waitForSelector(selector, { state: 'hidden' });

let helper;
async function signInAddABotSendAndSeeTheReply(browser) {
  const boot = nextReply('bootstrap'), frame = nextReply('window-state');
  await startBot();
  await openPage(browser);
  replied(await within(boot, 'bootstrap'), { authenticated: false });
  // Bot.exe keeps the normal frame here (the integrated one needs Windows), so the page draws no
  // window buttons; WindowTests runs their actions.
  replied(await within(frame, 'window-state'), { integrated: false });
  await hidden('#titlebar');
  await page.waitForSelector('#signin');
  await shot('signin');
  await page.fill('#username', 'owner');
  await page.fill('#password', 'wrong');
  replied(await click('#signin button', 'login'), 'Wrong username or password.');
  await shows('#status.error', 'Wrong username or password.');
  await page.fill('#password', 'onyx');
  await page.check('#remember');
  replied(await click('#signin button', 'login'), { pending: null });
  await page.waitForSelector('#app');
  await shows('#status', '');
  await page.fill('#new-bot-name', ' ');
  replied(await click('#new-bot button', 'api', posts('/v1/bots')), 'Name the bot.');
  await shows('#status.error', 'Name the bot.');
  // The next action that succeeds clears that error.
  await page.fill('#new-bot-name', 'Helper');
  helper = (await click('#new-bot button', 'api', posts('/v1/bots'))).reply.result.bot.id;
  await shows('#chat-title', 'Helper');
  await shows('#status', '');
  await page.fill('#message', 'hello there https://example.org');
  const notified = nextReply('notify');
  const turn = await click('#send', 'api', posts(`/v1/bots/${helper}/turns`));
  replied(turn, {});
  assert.strictEqual(turn.reply.result.turn.request_id, turn.request.data.body.request_id);
  await page.waitForSelector('#messages li.assistant:has-text("Received 3 words: hello there https://example.org")');
  await page.waitForSelector('#messages li.user small:text("succeeded")');
  const notice = await within(notified, 'notify');
  replied(notice, {});
  assert.strictEqual(notice.request.data.text, 'Received 3 words: hello there https://example.org');
  await shot('chat');
  // Remembered: a new start restores the session without signing in.
  const again = nextReply('bootstrap');
  await restart(browser);
  replied(await within(again, 'bootstrap'), { authenticated: true });
  await page.waitForSelector('#bots button:has-text("Helper")');
}

async function aMessageSentOfflineIsShownKeptAndSentAtTheNextStart(browser) {
  await page.click('#bots button:has-text("Helper")');
  await page.waitForSelector('#bots button.current:has-text("Helper")');
  setOnline(false);
  await page.fill('#message', 'written offline');
  const turn = await click('#send', 'api', posts(`/v1/bots/${helper}/turns`));
  assert.strictEqual(turn.reply.status, 0, JSON.stringify(turn.reply));
  await page.waitForSelector('#messages li.user:has-text("written offline") small:text("not sent")');
  await shows('#status.error', 'The message was not sent. oNyX keeps it and sends it again at its next start.');
  setOnline(true);
  const resent = nextReply('api', posts(`/v1/bots/${helper}/turns`));
  await restart(browser);
  const again = await within(resent, 'the kept message');
  replied(again, {});
  assert.strictEqual(again.request.data.body.request_id, turn.request.data.body.request_id);
  await page.click('#bots button:has-text("Helper")');
  await page.waitForSelector('#messages li.assistant:has-text("Received 2 words: written offline")');
}

// Writes a record into Bot.exe's store as Bot.exe does: Mono's ProtectedData for this user.
function writeVault(name, value) {
  execFileSync('csharp', ['-r:System.Security', '-e', 'System.IO.File.WriteAllBytes(System.Environment.GetEnvironmentVariable("VAULT_FILE"), ' +
    'System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(System.Environment.GetEnvironmentVariable("VAULT_VALUE")), ' +
    'null, System.Security.Cryptography.DataProtectionScope.CurrentUser));'],
    { env: { ...process.env, HOME: home, VAULT_FILE: path.join(home, 'data/Bot', name), VAULT_VALUE: JSON.stringify(value) } });
}

async function theViewKeptOverAnUpdateComesBack(browser) {
  await page.click('#bots button:has-text("Helper")');
  await page.fill('#message', 'half a thought');
  await page.click('#show-update');
  // Install is enabled once a release is downloaded, and a release needs the maker's signature,
  // which nothing here has: it is enabled by hand, and Bot.exe refuses.
  await page.$eval('#update-install', button => button.disabled = false);
  const install = await click('#update-install', 'update-install');
  replied(install, 'Download the update before installing it.');
  await shows('#status.error', 'Download the update before installing it.');
  const view = install.request.data.view;
  assert.deepStrictEqual(view, { bot_id: helper, draft: 'half a thought', panel: 'update' });
  // What update-install keeps for the restart before it starts the helper (the session is the
  // remembered one).
  await page.close();
  await stopBot();
  writeVault('update-resume.dat', { expires: Math.floor(Date.now() / 1000) + 600, view });
  const boot = nextReply('bootstrap');
  await startBot();
  await openPage(browser);
  replied(await within(boot, 'bootstrap'), { authenticated: true, view });
  await page.waitForSelector('#update');
  await hidden('#chat');
  await page.waitForSelector('#bots button.current:has-text("Helper")');
  assert.strictEqual(await page.inputValue('#message'), 'half a thought');
}

async function eachControlAnswersFromBotExe() {
  const token = (await serverCall('POST', '/v1/auth/login', { username: 'owner', password: 'onyx' })).access_token;
  await serverCall('POST', `/v1/bots/${helper}/files/upload`, { upload_id: 'a'.repeat(32), name: 'a.txt', size: 2, offset: 0, data: 'aGk=' }, token);
  await serverCall('POST', '/v1/notes/files/upload', { upload_id: 'b'.repeat(32), name: 'n.txt', size: 3, offset: 0, data: 'aGkh' }, token);
  // Attaching and saving files need the file dialogs: DialogTests runs file-upload and file-save.
  const files = await click('#bots button:has-text("Helper")', 'api', data => data.path === `/v1/bots/${helper}/files`);
  assert.deepStrictEqual(files.reply.result.files.map(file => file.path), ['uploads/a.txt']);
  await shows('#bot-files li', 'uploads/a.txt (2 bytes) Save');

  const copied = await click('#messages li.assistant .copy', 'clipboard');
  replied(copied, {});
  assert.strictEqual(copied.request.data.text, 'Received 3 words: hello there https://example.org');
  await shows('#status:not(.error)', 'Copied.');
  // Mono's shell execute starts no browser (see the README): Bot.exe answers with its error.
  const opened = await click('#messages a', 'external-open');
  assert.strictEqual(opened.request.data.url, 'https://example.org');
  replied(opened, 'This action could not be completed. Please reconnect and try again.');
  await shows('#status.error', 'This action could not be completed. Please reconnect and try again.');
  const theme = await click('#theme', 'window-theme');
  replied(theme, {});
  assert.strictEqual(theme.request.data.theme, 'light');
  await shows('#theme', 'Dark theme');
  assert.strictEqual(await page.getAttribute('html', 'data-theme'), 'light');
  const notes = await click('#show-notes', 'api', data => data.path === '/v1/notes/files');
  assert.deepStrictEqual(notes.reply.result.files.map(file => file.path), ['uploads/n.txt']);
  await shows('#notes-files li', 'uploads/n.txt (3 bytes) Save');
  await hidden('#chat');

  replied(await click('#show-local', 'local-status'), { installed: false, enabled: false, offer: true });
  await shows('#local-state', 'Disabled · Codex not installed · not signed into Codex · not connected · 0 running');
  await shows('#local-bot-title', 'Helper runs on the VPS');
  await page.waitForSelector('#local-offer');
  replied(await click('#local-offer-handled', 'local-offer-handled'), { offer: false });
  await hidden('#local-offer');
  replied(await click('#local-enable', 'local-enable'), 'Install Codex on this PC first.');
  await shows('#status.error', 'Install Codex on this PC first.');
  const failed = 'Windows could not connect to chatgpt.com. Try the PowerShell install below, then click Check setup.';
  replied(await click('#local-install', 'local-install'), failed);
  await shows('#status.error', failed);
  await shows('#local-progress', 'Installing Codex on this PC…');
  const command = await click('#local-powershell-copy', 'clipboard');
  replied(command, {});
  assert.strictEqual(command.request.data.text, 'irm https://chatgpt.com/codex/install.ps1 | iex');
  await shows('#status:not(.error)', 'Copied.');
  await shot('local');
  // Codex put where its installer puts it (the stand-in): Check setup finds it.
  const codex = path.join(home, 'data/Programs/OpenAI/Codex/bin/codex.exe');
  fs.mkdirSync(path.dirname(codex), { recursive: true });
  fs.copyFileSync(path.join(root, 'stubs/codex/codex.exe'), codex);
  replied(await click('#local-refresh', 'local-refresh'), { installed: true, authenticated: false });
  await shows('#local-state', 'Disabled · Codex installed · not signed into Codex · not connected · 0 running');
  await hidden('#local-install');
  await hidden('#local-powershell');
  await page.waitForSelector('#local-login');
  for (const [selector, action, error] of [
    ['#local-folder', 'local-folder', 'Enable local execution and sign into Codex first.'],
    ['#local-open-folder', 'local-open-folder', 'Choose a project folder on a local Windows drive.'],
    ['#local-configure', 'local-configure', 'Enable local execution and sign into Codex first.']]) {
    replied(await click(selector, action), error);
    await shows('#status.error', error);
  }
  const vps = await click('#local-vps', 'local-configure');
  assert.strictEqual(vps.request.data.kind, 'vps');
  assert.strictEqual(vps.reply.result.bot.settings.execution_target.kind, 'vps');
  await shows('#status', '');

  await page.click('#show-update');
  await page.waitForSelector('#update');
  await hidden('#local');
  const check = await click('#update-check', 'update-check');
  replied(check, { available: false });
  await shows('#update-state', `oNyX ${check.reply.result.version} is up to date.`);
  // Release information the maker did not sign: the check holds, and Download stays off.
  fs.writeFileSync(path.join(site, 'Bot-Windows-latest.json'), '{"payload":"e30=","signature":"AAAA"}');
  replied(await click('#update-check', 'update-check'), 'This update could not be verified. Nothing was installed.');
  await shows('#status.error', 'This update could not be verified. Nothing was installed.');
  assert(await page.isDisabled('#update-prepare'));
  // As with Install: Download is enabled by hand, and Bot.exe refuses.
  await page.$eval('#update-prepare', button => button.disabled = false);
  replied(await click('#update-prepare', 'update-prepare'), 'Check for updates before downloading one.');
  await shows('#status.error', 'Check for updates before downloading one.');

  replied(await click('#logout', 'logout'), {});
  await page.waitForSelector('#signin');
  await hidden('#app');
}

async function signingOutOfASessionTheServerForgotOrWhileItIsCutOffShowsTheSignIn() {
  await page.fill('#username', 'owner');
  await page.fill('#password', 'onyx');
  replied(await click('#signin button', 'login'), { pending: null });
  await page.waitForSelector('#app');
  // A new server stand-in behind the same address knows no session.
  await startServer();
  const out = await click('#logout', 'logout');
  replied(out, 'Sign in again.');
  assert.strictEqual(out.reply.status, 401);
  await page.waitForSelector('#signin');
  await hidden('#app');
  await shows('#status', '');
  // With the server cut off, Bot.exe signs out all the same and the page says why the server wasn't told.
  await page.fill('#username', 'owner');
  await page.fill('#password', 'onyx');
  replied(await click('#signin button', 'login'), { pending: null });
  await page.waitForSelector('#app');
  setOnline(false);
  const cut = await click('#logout', 'logout');
  assert.strictEqual(cut.reply.status, 0);
  await page.waitForSelector('#signin');
  await hidden('#app');
  await shows('#status.error', cut.reply.error);
}

(async () => {
  let passed = 0, failed = 0, browser;
  try {
    await new Promise(resolve => relay.listen(0, '127.0.0.1', resolve));
    closedPort = await freePort();
    await startServer();
    run('python3', ['-u', '-m', 'http.server', '0', '--bind', '127.0.0.1', '--directory', site], {}, line => {
      const match = /port (\d+)/.exec(line);
      if (match) updateSite = 'http://127.0.0.1:' + match[1];
    }, 'ignore');
    await waitFor(() => updateSite, 'the update site');
    browser = await chromium.launch({ executablePath: process.env.CHROMIUM || '/usr/bin/chromium',
      args: ['--no-sandbox', '--disable-gpu', '--no-first-run', '--disable-background-networking', '--disable-component-update', '--disable-sync'] });
    for (const test of [signInAddABotSendAndSeeTheReply, aMessageSentOfflineIsShownKeptAndSentAtTheNextStart,
      theViewKeptOverAnUpdateComesBack, eachControlAnswersFromBotExe, signingOutOfASessionTheServerForgotOrWhileItIsCutOffShowsTheSignIn]) {
      try {
        problems.length = expected.length = 0;
        setOnline(true);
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
    links.forEach(socket => socket.destroy());
    relay.close();
    fs.rmSync(home, { recursive: true, force: true });
    fs.rmSync(site, { recursive: true, force: true });
  }
  console.log(`Failed: ${failed}, Passed: ${passed}`);
  process.exitCode = failed ? 1 : 0;
})();
