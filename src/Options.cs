/*
 * Holds the export settings, grouped into page-break, image, html2canvas and jsPdf objects that
 * each start with their defaults. ToString turns the whole object graph into one JSON string,
 * which HtmlConverter passes to JavaScript.
 */
using System.Text.Json;

namespace com.evrivo.lib.blazorPdf;

public class Options
{
    public string filename { get; set; } = "newPdf.pdf";
    /// <summary>
    /// Defaults to 0; HtmlConverter subtracts twice this value from the page length.
    /// </summary>
    public int margin { get; set; }
    public pagebreak pagebreak { get; set; } = new pagebreak();
    public image image { get; set; } = new image();
    public bool enableLinks { get; set; } = true;

    public html2canvas html2canvas { get; set; } = new html2canvas();
    public jsPdf jsPdf { get; set; } = new jsPdf();

    public override string ToString()
    {
        // Default serializer settings keep property names exactly as declared, and null values
        // such as proxy are written as null rather than omitted.
        return JsonSerializer.Serialize(this);
    }
}

public class pagebreak
{
    public string[] mode { get; set; } = { "css", "legacy" };
    /// <summary>
    /// Empty arrays serialize as [] instead of being left out.
    /// </summary>
    public string[] before { get; set; } = {};
    public string[] after { get; set; } = {};
    public string[] avoid { get; set; } = {};
}

public class image
{
    public string type { get; set; } = "jpeg";
    public double quality { get; set; } = 1;
}

public class html2canvas
{
    public string backgroundColor { get; set; } = "#ffffff";
    public int imageTimeout { get; set; } = 15000;
    public bool removeContainer { get; set; } = true;
    public int scale { get; set; } = 4;
    public bool allowTaint { get; set; }
    public bool foreignObjectRendering { get; set; }
    public bool logging { get; set; }
    public string? proxy { get; set; }
    public bool useCORS { get; set; }
}

public class jsPdf
{
    public string orientation { get; set; } = "portrait";
    public string unit { get; set; } = "mm";
    public string format { get; set; } = "a4";
    public bool putOnlyUsedFonts { get; set; }
    public bool compress { get; set; }
    public int precision { get; set; } = 16;
    public double userUnit { get; set; } = 1;
    public int floatPrecision { get; set; } = 16;
}
