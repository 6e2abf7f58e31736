var builder = WebApplication.CreateBuilder(args);
// Serves _content/ and _framework/ when run as Production from the source tree.
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<example.App>().AddInteractiveServerRenderMode();
app.Run();
