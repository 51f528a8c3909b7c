/*
 * Gives every test a freshly loaded mod. Load copies the shipped config, Data and mapping folders
 * from the test output into a new temporary folder, clears the static pending changes and raid
 * flag, and runs the mod's OnLoad with a ModHelper pointed at that folder. Context wraps the
 * resulting DataLoader in a bunit context with MudBlazor and the services the pages inject, and
 * the extension methods render a page inside MainLayout and click buttons by their text. Parallel
 * runs are turned off because tests share static config and layout state.
 */
using System.Reflection;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using ProgressiveBotSystem;
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Web.Shared;
using SPTarkov.Server.Core.Helpers;
using SPTarkov.Server.Core.Utils;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProgressiveBotSystem.Tests;

/// <summary>
/// Loads the mod the way the server does, from a copy of the shipped mod folder in a temporary
/// directory, and gives bunit the services the pages inject.
/// </summary>
public static class TestMod
{
    /// <summary>
    /// Makes OnLoad resolve the mod folder to the temporary copy, whatever assembly asks.
    /// </summary>
    private class TempModHelper(string path) : ModHelper
    {
        public override string GetAbsolutePathToModFolder(Assembly modAssembly) => path;
    }

    /// <summary>
    /// Empty until the first Load and replaced by every Load after that.
    /// </summary>
    public static string ModPath { get; private set; } = string.Empty;

    public static async Task<DataLoader> Load()
    {
        // A new Guid on every call gives each test its own folder.
        ModPath = Path.Combine(Path.GetTempPath(), "pbs-test-" + Guid.NewGuid().ToString("N"));
        foreach (var folder in new[] { "config", "Data", "GeneratedVanillaMappings-DO_NOT_TOUCH" })
        {
            CopyFolder(Path.Combine(AppContext.BaseDirectory, folder), Path.Combine(ModPath, folder));
        }
        // Static, so it is cleared to stop edits from earlier tests counting as pending.
        MainLayout.pendingChanges.Clear();
        Globals.RaidInformation.IsInRaid = false;
        var dataLoader = new DataLoader(new JsonUtil());
        await new ProgressiveBotSystemMod(new TempModHelper(ModPath), dataLoader).OnLoad();
        return dataLoader;
    }

    public static async Task<BunitContext> Context()
    {
        var dataLoader = await Load();
        var context = new BunitContext();
        // Loose mode lets JS interop calls that were not set up return defaults instead of failing
        // the render.
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        context.Services.AddMudServices();
        context.Services.AddSingleton(dataLoader);
        context.Services.AddSingleton<JsonUtil>();
        context.Services.AddSingleton<ItemHelper>();
        return context;
    }

    /// <summary>
    /// Renders the page as the router does: as the Body of MainLayout.
    /// </summary>
    public static IRenderedComponent<MainLayout> RenderInLayout<TPage>(this BunitContext context) where TPage : Microsoft.AspNetCore.Components.IComponent
    {
        return context.Render<MainLayout>(parameters => parameters.Add(layout => layout.Body, builder =>
        {
            builder.OpenComponent<TPage>(0);
            builder.CloseComponent();
        }));
    }

    public static Task ClickButton(this IRenderedComponent<MainLayout> layout, string text)
    {
        // Takes the first button whose trimmed text matches exactly; throws if none does.
        return layout.FindAll("button").First(button => button.TextContent.Trim() == text).ClickAsync(new());
    }

    public static string ConfigText() => File.ReadAllText(Path.Combine(ModPath, "config", "config.json"));

    private static void CopyFolder(string source, string target)
    {
        // A source folder that does not exist is skipped, so the copy simply lacks it.
        if (!Directory.Exists(source))
        {
            return;
        }
        foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            var destination = Path.Combine(target, Path.GetRelativePath(source, file));
            Directory.CreateDirectory(Path.GetDirectoryName(destination)!);
            File.Copy(file, destination);
        }
    }
}
