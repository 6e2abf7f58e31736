import { test } from "node:test";
import assert from "node:assert";
import { spawn } from "node:child_process";
import { readFile } from "node:fs/promises";
import { chromium } from "playwright-core";

test("the example saves the converter's content as a PDF of several pages", async () => {
    const url = "http://127.0.0.1:5077/";
    const app = spawn("dotnet", ["run", "--project", "example", "--urls", url], { detached: true, stdio: "ignore" });
    let browser;
    try {
        for (let i = 0; !(await fetch(url).then(r => r.ok, () => false)); i++) {
            assert.ok(i < 300, "the example did not start");
            await new Promise(r => setTimeout(r, 1000));
        }
        browser = await chromium.launch({ executablePath: "/usr/bin/chromium",
            args: ["--no-sandbox", "--disable-gpu", "--disable-background-networking", "--disable-component-update"] });
        const page = await browser.newPage();
        await page.goto(url);
        await page.fill("input", "report.pdf");
        const [download] = await Promise.all([page.waitForEvent("download"), page.click("button")]);
        assert.strictEqual(download.suggestedFilename(), "report.pdf");
        const pdf = (await readFile(await download.path())).toString("latin1");
        assert.ok(pdf.startsWith("%PDF"));
        assert.ok(pdf.match(/\/Type \/Page\b/g).length > 1);
        const crossing = await page.$eval("[id^=pdfPrinter_]", div => [...div.children].filter(child => {
            const top = child.getBoundingClientRect().top - div.getBoundingClientRect().top;
            return Math.floor(top / 1122) < Math.ceil((top + child.offsetHeight) / 1122) - 1;
        }).length);
        assert.strictEqual(crossing, 0);
    } finally {
        await browser?.close();
        process.kill(-app.pid);
    }
});
