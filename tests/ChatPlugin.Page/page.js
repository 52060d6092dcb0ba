// Checks the chatbot plug-in's browser script (assets/ai-bot.js) in Chromium: it starts the example
// host (examples/PluginHost, from its build folder) on a free port with an empty settings file, opens
// the home page, opens the bubble, asks and sees the answer with its source link. Prints
// "Failed: N, Passed: N" like the test runner.
const { chromium } = require('playwright-core');
const { spawn } = require('child_process');
const fs = require('fs'), os = require('os'), path = require('path');
const root = path.resolve(__dirname, '../..');
const dir = fs.mkdtempSync(path.join(os.tmpdir(), 'bot-plugin-'));

(async () => {
  let passed = 0, failed = 0, browser, host;
  try {
    fs.writeFileSync(path.join(dir, 'settings.txt'), '');
    host = spawn('dotnet', [path.join(root, 'examples/PluginHost/bin/Debug/net10.0/PluginHost.dll'),
      '--urls', 'http://127.0.0.1:0', '--settings', path.join(dir, 'settings.txt')], { stdio: ['ignore', 'pipe', 'inherit'] });
    const origin = await new Promise((resolve, reject) => {
      let text = '';
      host.stdout.on('data', chunk => {
        const match = /Now listening on: (http:\/\/\S+)/.exec(text += chunk);
        if (match) resolve(match[1]);
      });
      host.on('exit', () => reject(new Error('the example host ended: ' + text)));
    });
    browser = await chromium.launch({ executablePath: process.env.CHROMIUM || '/usr/bin/chromium',
      args: ['--no-sandbox', '--disable-gpu', '--disable-quic', '--no-first-run', '--disable-background-networking', '--disable-component-update', '--disable-sync'] });
    const page = await browser.newPage();
    page.setDefaultTimeout(15000);
    const problems = [];
    page.on('pageerror', error => problems.push(error.message));
    await page.goto(origin + '/');
    await page.click('.mat-bot-bubble');
    await page.fill('.mat-bot-float textarea', 'When is the shop open?');
    await page.click('.mat-bot-float .mat-bot-form button');
    await page.waitForSelector('.mat-bot-float .mat-bot-msg:has-text("Monday to Friday") .mat-bot-sources a[href="/hours"]:text("Opening hours")');
    if (problems.length) throw new Error(problems.join('; '));
    passed++;
    console.log('passed openTheBubbleAskAndSeeTheAnswerWithItsSource');
  } catch (error) {
    failed++;
    console.log('failed openTheBubbleAskAndSeeTheAnswerWithItsSource: ' + error.message);
  } finally {
    if (browser) await browser.close();
    if (host) host.kill();
    fs.rmSync(dir, { recursive: true, force: true });
  }
  console.log(`Failed: ${failed}, Passed: ${passed}`);
  process.exitCode = failed ? 1 : 0;
})();
