/*
 * Wraps child content in a scrollable div with a per-instance id and exports it to PDF through
 * JavaScript. ConvertToPdf first awaits addBreakSpace with the id and a page length, then
 * printToPdfById with the id and the options as JSON.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace com.evrivo.lib.blazorPdf;

public class HtmlConverter: ComponentBase
{
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id",  Id);
        builder.AddAttribute(2, "style", "height: 100%; overflow: auto;");
        builder.AddContent(3, ChildContent);
        builder.CloseElement();
    }
    
    [Parameter] public RenderFragment ChildContent { get; set; }
    [Inject]
    private IJSRuntime JS { get; set; }
    
    private string Id = "pdfPrinter_" + Guid.NewGuid().ToString();

    public async Task ConvertToPdf(Options options)
    {
        if (options == null)
        {
            options = new Options();
        }

        // With margin 10 this gives 1122 - 20 = 1102; the default margin of 0 leaves 1122.
        var pageLength = 1122 - (options.margin * 2);
        
        await JS.InvokeVoidAsync("addBreakSpace", Id, pageLength);
        await JS.InvokeVoidAsync("printToPdfById", Id, options.ToString());
    }
}
