/*
 * Checks with bUnit that HtmlConverter wraps its child content in a div with a per-instance
 * pdfPrinter_ id, and that each ConvertToPdf call passes that id to addBreakSpace and
 * printToPdfById.
 */
using Bunit;
using com.evrivo.lib.blazorPdf;
using Xunit;

namespace tests;

public class HtmlConverterTests : BunitContext
{
    [Fact]
    public async Task WrapsContentAndPrintsWithDefaultsThenCallerOptions()
    {
        // Loose mode lets the unplanned JavaScript calls complete with default results instead of
        // failing the test.
        JSInterop.Mode = JSRuntimeMode.Loose;
        var cut = Render<HtmlConverter>(ps => ps.AddChildContent("<p>Hello</p>"));
        var other = Render<HtmlConverter>(ps => ps.AddChildContent("<p>Other</p>"));

        var div = cut.Find("div");
        Assert.StartsWith("pdfPrinter_", div.Id);
        Assert.Equal("Hello", div.QuerySelector("p")!.TextContent);
        Assert.NotEqual(div.Id, other.Find("div").Id);

        // Null options make the converter fall back to defaults, which carry the newPdf.pdf
        // filename checked below.
        await cut.InvokeAsync(() => cut.Instance.ConvertToPdf(null!));
        await cut.InvokeAsync(() => cut.Instance.ConvertToPdf(new Options { margin = 10, filename = "report.pdf" }));

        var spacings = JSInterop.Invocations["addBreakSpace"];
        var prints = JSInterop.Invocations["printToPdfById"];
        Assert.All(spacings.Concat(prints), c => Assert.Equal(div.Id, c.Arguments[0]));
        // The second call, with margin 10, gives a value 20 lower.
        Assert.Equal(new object?[] { 1122, 1102 }, spacings.Select(c => c.Arguments[1]));
        Assert.Equal(2, prints.Count);
        foreach (var (call, filename) in prints.Zip(new[] { "newPdf.pdf", "report.pdf" }))
        {
            // The options arrive as a JSON string.
            Assert.Contains($"\"filename\":\"{filename}\"", (string)call.Arguments[1]!);
            Assert.Contains("\"jsPdf\":{", (string)call.Arguments[1]!);
        }
    }
}
