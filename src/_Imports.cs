/*
 * Global usings make these system, HTTP, Blazor form, routing, JS interop and library namespaces
 * visible in every file of the project; the class itself renders nothing.
 */
global using System;
global using System.Collections.Generic;
global using System.IO;
global using System.Linq;
global using System.Net.Http;
global using System.Net.Http.Json;
global using System.Text;
global using System.Threading.Tasks;
global using Microsoft.AspNetCore.Components;
global using Microsoft.AspNetCore.Components.Forms;
global using Microsoft.AspNetCore.Components.Routing;
global using Microsoft.JSInterop;
global using com.evrivo.lib.blazorPdf;

namespace com.evrivo.lib.blazorPdf;

public class _Imports : ComponentBase
{
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
    {
    }
}
