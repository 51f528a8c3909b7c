/*
 * Renders the tier 5 ammo page inside a padded MudMainContent. If the global config has a preset
 * in use, the injected DataLoader supplies tier 5's ammo data to TierAmmoEditorComponent. If not,
 * a centred notice card is built instead and no tier data is read.
 */
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Web.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder.Ammo
{
    [Layout(typeof(MainLayout))]
    [Route("/progressivebotsystem/presets/tier5/ammo")]
    public class Tier5Ammo : ComponentBase
    {
        [Inject]
        private DataLoader DataLoader { get; set; }

        /// <summary>
        /// Blazor diffs renders by the fixed sequence numbers 0 to 15, so each one must stay unique
        /// and unchanged for its call site.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudMainContent>(0);
            builder.AddComponentParameter(1, "Class", "pa-6");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                if (ProgressiveBotSystem.Globals.ModConfig.Config.UsePreset)
                {
                    content.OpenComponent<TierAmmoEditorComponent>(3);
                    // Entry 5 of Tiers and the Tier text "5" below have to name the same tier.
                    content.AddComponentParameter(4, "AmmoData", DataLoader.AllTierDataClean.Tiers[5].AmmoData);
                    content.AddComponentParameter(5, "Tier", "5");
                    content.CloseComponent();
                }
                else
                {
                    // This fallback runs when no preset is in use. It builds an elevated paper
                    // 200px high that centres one h6 message, and the editor is never opened.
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
                        {
                            text.AddMarkupContent(15, "\r\n                You don't have a preset loaded. What are you doing here?\r\n            ");
                        }));
                        paper.CloseComponent();
                    }));
                    content.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
