'use strict';
// The page of the oNyX window. Everything goes through the window's bridge: a request
// {id, action, data} gets the reply {id, result} or {id, error, status, code}; events come as
// {event, ...}.
const webview = window.chrome.webview;
const $ = id => document.getElementById(id);
const NOTES = '__notes__';
const TERMINAL = ['succeeded', 'failed', 'interrupted', 'cancelled'];
const waiting = new Map();
const watching = new Map();
let nextId = 1;
let bots = [];
let bot = null;
let pending = [];
let history = [];
let attached = [];
let grant = null;
let localStatus = null;
let panel = 'chat';

function call(action, data) {
  const id = nextId++;
  return new Promise((resolve, reject) => {
    waiting.set(id, { resolve, reject });
    webview.postMessage({ id, action, data: data || {} });
  });
}

webview.addEventListener('message', event => {
  const message = event.data;
  const waiter = waiting.get(message.id);
  if (waiter) {
    waiting.delete(message.id);
    if (message.error != null)
      waiter.reject(Object.assign(new Error(message.error), { status: message.status, code: message.code }));
    else waiter.resolve(message.result);
  } else if (message.event === 'window-state') windowState(message);
  else if (message.event === 'file-progress') say(message.text);
  else if (message.event === 'local-status') showLocal(message.status);
  else if (message.event === 'local-progress') $('local-progress').textContent = message.text;
  else if (/^update-/.test(message.event || ''))
    $('update-state').textContent = message.percent != null
      ? `Downloading the update… ${message.percent}%` : message.text || message.event;
});

async function api(method, path, body) {
  try {
    return await call('api', { method, path, body });
  } catch (error) {
    if (error.status === 401) signedOut(error.message);
    throw error;
  }
}

function el(tag, ...children) {
  const element = document.createElement(tag);
  element.append(...children);
  return element;
}
function say(text, error) {
  $('status').textContent = text || '';
  $('status').className = error ? 'error' : '';
}
function fail(error) { say(error.message, true); }
// An action that succeeds clears the error an earlier one left.
function done() { if ($('status').className === 'error') say(''); }
function action(id, run) {
  $(id).addEventListener('click', event => {
    event.preventDefault();
    run().then(done, fail);
  });
}
function show(name) {
  panel = name;
  for (const section of ['chat', 'notes', 'local', 'update']) $(section).hidden = section !== name;
}
const delay = ms => new Promise(resolve => setTimeout(resolve, ms));

// Start: the saved session, the view kept over an update and the unsent messages come back.
async function start() {
  theme(localStorage.getItem('theme') || 'dark');
  call('window-state').then(windowState, fail);
  try {
    const boot = await call('bootstrap');
    pending = items(boot.pending);
    $('update-state').textContent = `oNyX ${boot.version}`;
    if (boot.authenticated) await enter(boot.view, boot.local_execution);
    else signedOut(boot.error);
  } catch (error) {
    signedOut(error.message);
  }
  call('ui-ready').catch(fail);
}

function items(value) {
  if (!value) return [];
  return value.version === 2 ? value.items || [] : [value];
}
function savePending() {
  return call('pending', { value: pending.length ? { version: 2, items: pending } : null });
}

$('signin').addEventListener('submit', event => {
  event.preventDefault();
  signIn().catch(fail);
});
async function signIn() {
  say('Signing in…');
  const result = await call('login', {
    username: $('username').value, password: $('password').value, remember: $('remember').checked
  });
  $('password').value = '';
  pending = items(result.pending);
  await enter(null, await call('local-status'));
}

async function enter(view, local) {
  $('signin').hidden = true;
  $('app').hidden = false;
  say('');
  showLocal(local);
  await loadBots();
  if (view && bots.some(item => item.id === view.bot_id)) {
    await openBot(view.bot_id);
    $('message').value = view.draft || '';
  }
  // The chat has no button of its own: openBot has shown it.
  if (view && view.panel && view.panel !== 'chat') $('show-' + view.panel)?.click();
  for (const item of pending.slice()) submit(item).catch(fail);
  const active = await api('GET', '/v1/turns/active');
  for (const turn of active.turns || []) watch(turn.request_id, turn.bot_id);
}

function signedOut(message) {
  watching.clear();
  bots = [];
  bot = null;
  attached = [];
  $('app').hidden = true;
  $('signin').hidden = false;
  say(message, !!message);
  call('unread-count', { count: 0 }).catch(() => {});
}
action('logout', async () => {
  try {
    await call('logout');
  } catch (error) {
    // Bot.exe signs out all the same; a server that has forgotten the session is no error.
    if (error.status !== 401) { signedOut(''); throw error; }
  }
  signedOut('');
});

async function loadBots() {
  bots = (await api('GET', '/v1/bots')).bots || [];
  if (bot) bot = bots.find(item => item.id === bot.id) || null;
  let unread = 0;
  $('bots').replaceChildren(...bots.map(item => {
    unread += item.unread || 0;
    const button = el('button', item.name, item.unread ? el('b', String(item.unread)) : '');
    if (bot && bot.id === item.id) button.className = 'current';
    button.addEventListener('click', () => openBot(item.id).then(done, fail));
    return el('li', button);
  }));
  document.title = unread ? `oNyX (${unread})` : 'oNyX';
  await call('unread-count', { count: unread });
}

$('new-bot').addEventListener('submit', event => {
  event.preventDefault();
  (async () => {
    const created = await api('POST', '/v1/bots', { name: $('new-bot-name').value.trim() });
    $('new-bot-name').value = '';
    await loadBots();
    await openBot(created.bot.id);
  })().then(done, fail);
});

async function openBot(id) {
  if (!bot || bot.id !== id) { attached = []; grant = null; history = []; }
  bot = bots.find(item => item.id === id);
  $('chat-title').textContent = bot.name;
  showAttached();
  show('chat');
  await Promise.all([loadChat(), loadFiles(id, 'bot-files')]);
  if (bot.unread) await api('POST', `/v1/bots/${id}/read`, {});
  await loadBots();
}

async function loadChat() {
  const id = bot.id;
  const loaded = await api('GET', `/v1/bots/${id}/chat-history`);
  if (!bot || bot.id !== id) return;
  history = loaded.messages || [];
  showChat();
}
// The chat as last loaded. A message the server does not hold yet is shown from pending, once.
function showChat() {
  const messages = history.slice();
  for (const item of pending)
    if (item.bot_id === bot.id && !messages.some(message => message.source_id === item.request_id))
      messages.push({ role: 'user', text: item.message, source_id: item.request_id, turn_status: item.status || 'sending' });
  $('messages').replaceChildren(...messages.map(messageItem));
  $('messages').lastElementChild?.scrollIntoView();
}

function messageItem(message) {
  const copy = el('button', 'Copy');
  copy.className = 'copy';
  copy.addEventListener('click', () => call('clipboard', { text: message.text }).then(() => say('Copied.'), fail));
  const item = el('li', el('p', ...linked(message.text || '')), copy);
  item.className = message.role;
  if (message.role === 'user' && message.turn_status) item.append(el('small', message.turn_status));
  return item;
}
function linked(text) {
  const parts = [];
  let last = 0;
  for (const match of text.matchAll(/https?:\/\/[^\s<>"]+/g)) {
    const link = el('a', match[0]);
    link.href = match[0];
    link.addEventListener('click', event => {
      event.preventDefault();
      call('external-open', { url: match[0] }).then(done, fail);
    });
    parts.push(text.slice(last, match.index), link);
    last = match.index + match[0].length;
  }
  parts.push(text.slice(last));
  return parts;
}

async function loadFiles(owner, list) {
  const files = (await api('GET', owner === NOTES ? '/v1/notes/files' : `/v1/bots/${owner}/files`)).files || [];
  $(list).replaceChildren(...files.map(file => {
    const save = el('button', 'Save');
    save.addEventListener('click', () => call('file-save', { bot_id: owner, path: file.path, name: file.name })
      .then(result => say(result.saved ? `Saved ${file.name}.` : ''), fail));
    return el('li', `${file.path} (${file.size} bytes) `, save);
  }));
}
function showAttached() {
  $('attached').replaceChildren(...attached.map(file => el('li', file.name)));
}
action('attach', async () => {
  const id = bot.id;
  const result = await call('file-upload', { bot_id: id });
  if (bot && bot.id === id) {
    attached.push(...result.files);
    showAttached();
    await loadFiles(id, 'bot-files');
  }
});
action('show-notes', async () => {
  show('notes');
  await loadFiles(NOTES, 'notes-files');
});
action('notes-attach', async () => {
  await call('file-upload', { bot_id: NOTES });
  await loadFiles(NOTES, 'notes-files');
});

// A message stays in pending, kept by the window, until the server has its turn.
$('composer').addEventListener('submit', event => {
  event.preventDefault();
  send().then(done, fail);
});
$('message').addEventListener('keydown', event => {
  if (event.key === 'Enter' && !event.shiftKey) {
    event.preventDefault();
    $('composer').requestSubmit();
  }
});
async function send() {
  let text = $('message').value.trim();
  if (!bot || (!text && !attached.length)) return;
  for (const file of attached) text += `\nAttached file: ${file.path}`;
  const bytes = crypto.getRandomValues(new Uint8Array(16));
  const item = {
    request_id: Array.from(bytes, byte => byte.toString(16).padStart(2, '0')).join(''),
    bot_id: bot.id, message: text.trim(), ts: new Date().toISOString(), status: 'sending'
  };
  pending.push(item);
  await savePending();
  $('message').value = '';
  attached = [];
  showAttached();
  if (bot && bot.id === item.bot_id) showChat();
  await submit(item);
}
async function submit(item) {
  try {
    await api('POST', `/v1/bots/${item.bot_id}/turns`, { request_id: item.request_id, message: item.message });
  } catch (error) {
    // Without an answer (status 0) or a session the server may not have it: it stays pending
    // and is sent again at the next start or sign-in. A refused message is dropped.
    if (error.status !== 0 && error.status !== 401) {
      pending = pending.filter(other => other !== item);
      await savePending();
    } else item.status = 'not sent';
    if (bot && bot.id === item.bot_id) showChat();
    throw error.status === 0
      ? new Error('The message was not sent. oNyX keeps it and sends it again at its next start.') : error;
  }
  pending = pending.filter(other => other !== item);
  await savePending();
  watch(item.request_id, item.bot_id);
}

function watch(requestId, botId) {
  if (watching.has(requestId)) return;
  watching.set(requestId, botId);
  if (bot && bot.id === botId) loadChat().catch(fail);
  poll(requestId, botId).catch(fail);
}
async function poll(requestId, botId) {
  while (watching.has(requestId)) {
    await delay(1000);
    let turn;
    try {
      turn = (await api('GET', `/v1/bots/${botId}/turns/${requestId}`)).turn;
    } catch (error) {
      if (error.status === 0) continue;
      watching.delete(requestId);
      throw error;
    }
    if (!watching.has(requestId) || !TERMINAL.includes(turn.state)) continue;
    watching.delete(requestId);
    const owner = bots.find(item => item.id === botId);
    call('notify', { title: owner ? owner.name : 'oNyX', text: turn.reply || `The turn ${turn.state}.` }).catch(fail);
    if (bot && bot.id === botId) {
      await loadChat();
      await api('POST', `/v1/bots/${botId}/read`, {});
    }
    await loadBots();
  }
}

// Local execution: Codex on this PC runs the tasks of the bots set to run here.
function showLocal(status) {
  if (!status) return;
  localStatus = status;
  $('local-state').textContent = [
    status.enabled ? 'Enabled' : 'Disabled',
    status.installed ? 'Codex installed' : 'Codex not installed',
    status.authenticated ? 'signed into Codex' : 'not signed into Codex',
    status.connected ? `connected as ${status.name}` : 'not connected',
    `${status.running} running`
  ].join(' · ') + (status.error ? ` — ${status.error}` : '');
  $('local-offer').hidden = !status.offer;
  $('local-enable').hidden = status.enabled;
  $('local-disable').hidden = !status.enabled;
  $('local-install').hidden = status.installed;
  $('local-powershell').hidden = status.installed;
  $('local-login').hidden = !status.installed || status.authenticated;
  localBot();
}
function localBot() {
  $('local-bot').hidden = !bot;
  if (!bot) return;
  const binding = (localStatus && localStatus.bindings || {})[bot.id];
  const target = (bot.settings || {}).execution_target || {};
  $('local-bot-title').textContent = `${bot.name} runs on ${target.kind === 'local' ? 'this PC' : 'the VPS'}`;
  $('local-folder-name').textContent = grant ? grant.folder : binding ? binding.folder : 'No folder chosen';
  if (binding && !grant) {
    $('local-scope').value = binding.scope;
    $('local-network').checked = binding.network;
  }
}
action('show-local', async () => {
  show('local');
  showLocal(await call('local-status'));
});
for (const name of ['local-refresh', 'local-install', 'local-login', 'local-enable', 'local-disable', 'local-offer-handled'])
  action(name, async () => showLocal(await call(name)));
action('local-folder', async () => {
  const result = await call('local-folder');
  if (!result.cancelled) grant = result;
  localBot();
});
action('local-open-folder', () => call('local-open-folder', { bot_id: bot.id }));
action('local-powershell-copy', async () => {
  await call('clipboard', { text: $('local-powershell-command').textContent });
  say('Copied.');
});
async function configure(kind) {
  await call('local-configure', {
    bot_id: bot.id, kind, grant_id: grant && grant.grant_id, network: $('local-network').checked,
    settings: Object.assign({}, bot.settings, { execution_scope: $('local-scope').value })
  });
  grant = null;
  await loadBots();
  localBot();
}
action('local-configure', () => configure('local'));
action('local-vps', () => configure('vps'));

// Updates: check, download, then install and restart with the view kept.
action('show-update', async () => show('update'));
action('update-check', async () => {
  $('update-state').textContent = 'Checking…';
  const status = await call('update-check');
  $('update-state').textContent = status.available
    ? `oNyX ${status.latest} is available (this is ${status.version}). ${status.notes || ''}`
    : `oNyX ${status.version} is up to date.`;
  $('update-prepare').disabled = !status.available;
});
action('update-prepare', async () => {
  const prepared = await call('update-prepare');
  $('update-state').textContent = `oNyX ${prepared.version} is ready to install.`;
  $('update-install').disabled = !prepared.ready;
});
action('update-install', async () => {
  await call('update-install', { view: { bot_id: bot && bot.id, draft: $('message').value, panel } });
  $('update-state').textContent = 'Restarting…';
});

// The window: its own title bar when the page draws the frame, and the theme.
function windowState(state) {
  $('titlebar').hidden = !state.integrated;
  $('window-maximize').title = state.maximized ? 'Restore' : 'Maximize';
}
for (const name of ['window-minimize', 'window-maximize'])
  action(name, async () => windowState(await call(name)));
action('window-close', () => call('window-close'));
function theme(name) {
  document.documentElement.dataset.theme = name;
  localStorage.setItem('theme', name);
  $('theme').textContent = name === 'light' ? 'Dark theme' : 'Light theme';
  call('window-theme', { theme: name }).catch(fail);
}
action('theme', async () => theme(document.documentElement.dataset.theme === 'light' ? 'dark' : 'light'));

start();
