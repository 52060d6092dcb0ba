/*
 * The chatbot's browser script, loaded by the Body tag on every public page. It reads
 * /ai-bot/config, shows the chat bubble and fills each [data-mat-bot-inline] element of the block,
 * asks for consent first when the config says so, posts q, lang, consent, session and history to
 * /ai-bot/ask, and shows the answer with its sources, or the limit or error message.
 */
(() => {
  'use strict';
  const lang = document.documentElement.lang || '';

  const el = (tag, cls, text) => {
    const e = document.createElement(tag);
    if (cls) e.className = cls;
    if (text != null) e.textContent = text;
    return e;
  };

  // **bold** and [text](/link) of the consent text and the answers; everything else stays text.
  const rich = (text) => {
    const box = el('div', 'mat-bot-text');
    for (const part of String(text).split(/(\*\*[^*]+\*\*|\[[^\]]+\]\([^)\s]+\))/)) {
      let m;
      if ((m = /^\*\*(.+)\*\*$/.exec(part))) box.appendChild(el('strong', null, m[1]));
      else if ((m = /^\[(.+)\]\((\/(?!\/)\S*|https:\/\/\S+)\)$/.exec(part))) {
        const a = el('a', null, m[1]);
        a.href = m[2];
        box.appendChild(a);
      } else box.appendChild(document.createTextNode(part));
    }
    return box;
  };

  const css = `
.mat-bot-panel{display:flex;flex-direction:column;width:100%;max-width:24rem;height:30rem;background:#fff;color:#222;
  border:1px solid #ddd;border-radius:12px;box-shadow:0 4px 24px rgba(0,0,0,.15);font:15px/1.4 system-ui,sans-serif;overflow:hidden}
.mat-bot-inline .mat-bot-panel{max-width:none;box-shadow:none}
.mat-bot-head{display:flex;align-items:center;gap:.5rem;padding:.6rem .8rem;background:var(--mat-bot-color);color:#fff}
.mat-bot-head b{flex:1}.mat-bot-head button{background:none;border:0;color:#fff;cursor:pointer;font:inherit}
.mat-bot-avatar{width:2rem;height:2rem;border-radius:50%;background:rgba(255,255,255,.3);display:flex;align-items:center;justify-content:center;object-fit:cover}
.mat-bot-log{flex:1;overflow-y:auto;padding:.8rem;display:flex;flex-direction:column;gap:.5rem}
.mat-bot-msg{max-width:85%;padding:.5rem .7rem;border-radius:10px;white-space:pre-wrap;background:#f1f1f1}
.mat-bot-user{align-self:flex-end;background:var(--mat-bot-color);color:#fff}.mat-bot-user a{color:#fff}
.mat-bot-error{background:#fde8e8;color:#9b1c1c}.mat-bot-wait{color:#777;font-style:italic}
.mat-bot-sources{font-size:.85em;margin-top:.3rem}.mat-bot-sources a{margin-right:.5rem}
.mat-bot-form[hidden]{display:none}
.mat-bot-form{display:flex;gap:.4rem;padding:.5rem;border-top:1px solid #eee}
.mat-bot-form textarea{flex:1;resize:none;font:inherit;padding:.4rem;border:1px solid #ccc;border-radius:6px}
.mat-bot-form button,.mat-bot-consent button{background:var(--mat-bot-color);color:#fff;border:0;border-radius:6px;padding:.4rem .8rem;cursor:pointer;font:inherit}
.mat-bot-note{font-size:.75em;color:#777;padding:0 .6rem .4rem}
.mat-bot-bubble{position:fixed;bottom:1.2rem;z-index:9999;width:3.5rem;height:3.5rem;border-radius:50%;border:0;cursor:pointer;
  background:var(--mat-bot-color);color:#fff;display:flex;align-items:center;justify-content:center;box-shadow:0 2px 12px rgba(0,0,0,.25)}
.mat-bot-float{position:fixed;bottom:5.4rem;z-index:9999;width:24rem;max-width:calc(100vw - 2rem)}
.mat-bot-right{right:1.2rem}.mat-bot-left{left:1.2rem}`;

  const start = (cfg) => {
    const inline = document.querySelectorAll('[data-mat-bot-inline]');
    if (!cfg.on) {
      inline.forEach((e) => { e.textContent = cfg.t.unavailable; });
      return;
    }
    const style = el('style', null, css);
    document.head.appendChild(style);
    // Without a colour of its own the bot takes the page's accent colour.
    const color = cfg.color || getComputedStyle(document.documentElement).getPropertyValue('--accent').trim() || '#2563eb';
    document.documentElement.style.setProperty('--mat-bot-color', color);

    // One conversation per tab and visitor ("who"): its session id and its turns so far.
    const key = 'mat-bot:' + cfg.who;
    const newState = () => ({ session: Array.from(crypto.getRandomValues(new Uint8Array(16)), (b) => b.toString(16).padStart(2, '0')).join(''), turns: [] });
    let state = JSON.parse(sessionStorage.getItem(key) || 'null') || newState();
    const save = () => sessionStorage.setItem(key, JSON.stringify(state));
    const agreed = () => !cfg.consent || localStorage.getItem('mat-bot-consent') === cfg.consent.version;
    const panels = [];

    const panel = (onClose) => {
      const box = el('div', 'mat-bot-panel');
      const head = el('div', 'mat-bot-head');
      if (cfg.avatar) {
        const img = el('img', 'mat-bot-avatar');
        img.src = cfg.avatar;
        img.alt = '';
        head.appendChild(img);
      } else head.appendChild(el('span', 'mat-bot-avatar', cfg.name.split(/\s+/).map((w) => w[0]).join('').slice(0, 2).toUpperCase()));
      head.appendChild(el('b', null, cfg.name));
      const reset = el('button', null, '↺');
      reset.type = 'button';
      reset.title = cfg.t.reset;
      reset.onclick = () => { state = newState(); save(); panels.forEach((p) => p.render()); };
      head.appendChild(reset);
      if (onClose) {
        const close = el('button', null, '✕');
        close.type = 'button';
        close.title = cfg.t.close;
        close.onclick = onClose;
        head.appendChild(close);
      }
      const log = el('div', 'mat-bot-log');
      const form = el('form', 'mat-bot-form');
      const input = el('textarea');
      input.rows = 2;
      input.maxLength = cfg.maxChars;
      input.placeholder = cfg.t.placeholder;
      const send = el('button', null, cfg.t.send);
      form.append(input, send);
      box.append(head, log, form, el('div', 'mat-bot-note', cfg.t.note));

      const add = (cls, text, sources) => {
        const msg = el('div', 'mat-bot-msg ' + cls);
        msg.appendChild(rich(text));
        if (sources && sources.length) {
          const list = el('div', 'mat-bot-sources', cfg.t.sources + ': ');
          for (const s of sources) {
            const a = el('a', null, s.title || s.url);
            a.href = s.url;
            list.appendChild(a);
          }
          msg.appendChild(list);
        }
        log.appendChild(msg);
        log.scrollTop = log.scrollHeight;
        return msg;
      };

      const render = () => {
        log.textContent = '';
        add('', cfg.t.greeting);
        for (const turn of state.turns) add(turn.role === 'user' ? 'mat-bot-user' : '', turn.text, turn.sources);
        form.hidden = !agreed();
        if (agreed()) return;
        const consent = el('div', 'mat-bot-msg mat-bot-consent');
        consent.appendChild(rich(cfg.consent.text));
        const ok = el('button', null, cfg.consent.button);
        ok.type = 'button';
        ok.onclick = () => { localStorage.setItem('mat-bot-consent', cfg.consent.version); panels.forEach((p) => p.render()); };
        consent.appendChild(ok);
        log.appendChild(consent);
      };

      input.onkeydown = (e) => {
        if (e.key === 'Enter' && !e.shiftKey) { e.preventDefault(); form.requestSubmit(); }
      };
      form.onsubmit = async (e) => {
        e.preventDefault();
        const q = input.value.trim();
        if (!q) return;
        input.value = '';
        add('mat-bot-user', q);
        const wait = add('mat-bot-wait', cfg.name + ' ' + cfg.t.thinking);
        const body = new FormData();
        body.append('q', q);
        body.append('lang', lang);
        body.append('consent', localStorage.getItem('mat-bot-consent') || '');
        body.append('session', state.session);
        body.append('history', JSON.stringify(state.turns.map((t) => ({ role: t.role, text: t.text }))));
        let res;
        try {
          res = await (await fetch('/ai-bot/ask', { method: 'POST', body, credentials: 'same-origin' })).json();
        } catch {
          res = { ok: false, error: cfg.t.error };
        }
        wait.remove();
        if (res.ok && !res.limit) {
          state.turns.push({ role: 'user', text: q }, { role: 'assistant', text: res.answer, sources: res.sources });
          save();
          panels.forEach((p) => p.render());
        } else if (res.ok) add('', res.answer);
        else if (res.consent) {
          localStorage.removeItem('mat-bot-consent');
          panels.forEach((p) => p.render());
          add('mat-bot-error', res.error);
        } else add('mat-bot-error', res.error || cfg.t.error);
      };

      panels.push({ render });
      render();
      return box;
    };

    inline.forEach((e) => e.appendChild(panel(null)));
    if (!cfg.bubble) return;
    const side = cfg.position === 'left' ? 'mat-bot-left' : 'mat-bot-right';
    const bubble = el('button', 'mat-bot-bubble ' + side);
    bubble.innerHTML = '<svg viewBox="0 0 24 24" width="28" height="28" fill="none" stroke="currentColor" stroke-width="2"><path d="M21 12a8 8 0 0 1-11.5 7.2L4 20l1-4.4A8 8 0 1 1 21 12z"/></svg>';
    bubble.type = 'button';
    bubble.title = cfg.t.open;
    bubble.setAttribute('aria-label', cfg.t.open);
    let float = null;
    const toggle = () => {
      if (!float) {
        float = el('div', 'mat-bot-float ' + side);
        float.appendChild(panel(toggle));
        document.body.appendChild(float);
      } else float.hidden = !float.hidden;
      if (!float.hidden) float.querySelector('textarea').focus();
    };
    bubble.onclick = toggle;
    document.body.appendChild(bubble);
  };

  fetch('/ai-bot/config?lang=' + encodeURIComponent(lang), { credentials: 'same-origin' })
    .then((r) => r.json())
    .then(start)
    .catch(() => {});
})();
