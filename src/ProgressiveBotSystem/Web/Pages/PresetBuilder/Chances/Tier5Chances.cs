/*
 * Serves the tier 5 chances page within MainLayout. On each render the page reads
 * ModConfig.Config.UsePreset; with a preset in use it forwards tier 5's chances data from
 * DataLoader to TierChancesEditorComponent, which handles the edits, and without one it renders a
 * card saying no preset is loaded. All state lives in DataLoader and the editor.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Web.Shared;
using ProgressiveBotSystem.Globals;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder.Chances;

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/presets/tier5/chances")]
public class Tier5Chances : ComponentBase
{
    /// <summary>
    /// Injected by Blazor before any render; default! only suppresses the null warning.
    /// </summary>
    [Inject] private DataLoader DataLoader { get; set; } = default!;

    /// <summary>
    /// Every sequence number is a fixed literal so Blazor's diffing can line frames up across
    /// renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudMainContent>(0);
        builder.AddComponentParameter(1, "Class", "pa-6");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            if (ModConfig.Config.UsePreset)
            {
                content.OpenComponent<TierChancesEditorComponent>(3);
                // Index 5 must agree with the route and the Tier string "5".
                content.AddComponentParameter(4, "ChancesData", DataLoader.AllTierDataClean.Tiers[5].ChancesData);
                content.AddComponentParameter(5, "Tier", "5");
                content.CloseComponent();
                // The early return stops the fallback card being added after the editor.
                return;
            }

            content.OpenComponent<MudPaper>(6);
            content.AddComponentParameter(7, "Elevation", 4);
            content.AddComponentParameter(8, "Class", "pa-6 ma-4 d-flex justify-center align-center");
            content.AddComponentParameter(9, "Style", "height:200px;");
            content.AddAttribute(10, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudText>(11);
                paper.AddComponentParameter(12, "Typo", Typo.h6);
                paper.AddComponentParameter(13, "Align", Align.Center);
                paper.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
                    text.AddMarkupContent(15, "\r\n                You don't have a preset loaded. What are you doing here?\r\n            ")));
                paper.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
