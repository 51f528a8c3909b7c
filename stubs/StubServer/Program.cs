// Stand-in for the game server that loads the mod: it registers the mod's [Injectable] classes,
// calls the mod's load, and serves the mod's Blazor pages. No game logic.
using System.Reflection;
using MudBlazor.Services;
using SPTarkov.DI.Annotations;
using SPTarkov.Server.Core.DI;
using StubServer;

var builder = WebApplication.CreateBuilder(args);
// Serve the static assets of MudBlazor, the framework and the mod from the build output, in any environment.
builder.WebHost.UseStaticWebAssets();
var assemblies = new[] { typeof(InjectableAttribute).Assembly, typeof(ProgressiveBotSystem.Web.Shared.MainLayout).Assembly };
foreach (var type in assemblies.SelectMany(a => a.GetTypes()))
{
    var injectable = type.GetCustomAttribute<InjectableAttribute>();
    if (injectable is null || type.IsAbstract)
    {
        continue;
    }

    var lifetime = injectable.InjectionType switch
    {
        InjectionType.Singleton => ServiceLifetime.Singleton,
        InjectionType.Transient => ServiceLifetime.Transient,
        _ => ServiceLifetime.Scoped
    };
    builder.Services.Add(new ServiceDescriptor(type, type, lifetime));
    if (typeof(IOnLoad).IsAssignableFrom(type))
    {
        builder.Services.Add(new ServiceDescriptor(typeof(IOnLoad), sp => sp.GetRequiredService(type), lifetime));
    }
}

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddMudServices();

var app = builder.Build();
foreach (var onLoad in app.Services.GetServices<IOnLoad>())
{
    await onLoad.OnLoad();
}

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>()
    .AddInteractiveServerRenderMode()
    .AddAdditionalAssemblies(typeof(ProgressiveBotSystem.Web.Shared.MainLayout).Assembly);
app.Run();
