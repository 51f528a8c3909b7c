/*
 * Renders the tier 7 ammo editor page at its fixed route inside MainLayout. When
 * ModConfig.Config.UsePreset is set, it passes tier 7's ammo data from the injected DataLoader,
 * along with the tier label, to TierAmmoEditorComponent. Otherwise it shows a centered card saying
 * no preset is loaded.
 */
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Web.Shared;
using ProgressiveBotSystem.Globals;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder.Ammo;

[Route("/progressivebotsystem/presets/tier7/ammo")]
[Layout(typeof(MainLayout))]
public class Tier7Ammo : ComponentBase
{
    /// <summary>
    /// Filled by dependency injection before the first render; the null-forgiving initializer only
    /// silences nullable warnings.
    /// </summary>
    [Inject] private DataLoader DataLoader { get; set; } = null!;
    /// <summary>
    /// Each frame's sequence number must stay fixed and unique so Blazor's diffing can match frames
    /// across renders, which is why the two branches use separate ranges, 3–5 and 6–15.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<MudMainContent>(0);
        __builder.AddComponentParameter(1, "Class", "pa-6");
        __builder.AddAttribute(2, "ChildContent", (RenderFragment)(__builder2 =>
        {
            // Read on every render, so the branch follows the current config value.
            if (ModConfig.Config.UsePreset)
            {
                __builder2.OpenComponent<TierAmmoEditorComponent>(3);
                __builder2.AddComponentParameter(4, "AmmoData", 
                    DataLoader.AllTierDataClean.Tiers[7].AmmoData);
                // The tier is passed as the string "7", not as an integer.
                __builder2.AddComponentParameter(5, "Tier", "7");
                __builder2.CloseComponent();
            }
            else
            {
                __builder2.OpenComponent<MudPaper>(6);
                __builder2.AddComponentParameter(7, "Elevation", 4);
                __builder2.AddComponentParameter(8, "Class", "pa-6 ma-4 d-flex justify-center align-center");
                __builder2.AddComponentParameter(9, "Style", "height:200px;");
                __builder2.AddAttribute(10, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.OpenComponent<MudText>(11);
                    __builder3.AddComponentParameter(12, "Typo", Typo.h6);
                    __builder3.AddComponentParameter(13, "Align", Align.Center);
                    __builder3.AddAttribute(14, "ChildContent", (RenderFragment)(__builder4 =>
                    {
                        // AddMarkupContent inserts the text as raw markup, surrounding line breaks
                        // and spaces included.
                        __builder4.AddMarkupContent(15, "\r\n                You don\'t have a preset loaded. What are you doing here?\r\n            ");
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
        }
        ));
        __builder.CloseComponent();
    }
}
