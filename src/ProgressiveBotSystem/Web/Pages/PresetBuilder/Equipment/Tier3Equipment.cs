/*
 * Serves the tier 3 equipment page in the main layout. When a preset is in use, it passes tier 3's
 * equipment data and the label "3" to the shared equipment editor. Otherwise it shows a centred
 * notice card saying no preset is loaded. The page's route and layout come from its attributes,
 * and the content is emitted as nested render fragments.
 */
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Web.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder.Equipment;

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/presets/tier3/equipment")]
public class Tier3Equipment : ComponentBase
{
    [Inject]
    private DataLoader DataLoader { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudMainContent>(0);
        builder.AddComponentParameter(1, "Class", "pa-6");
        // ChildContent is passed as a RenderFragment lambda that MudMainContent invokes when it
        // renders its body. The flag check and everything below it therefore run as part of that
        // component's rendering.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            if (ModConfig.Config.UsePreset)
            {
                content.OpenComponent<TierEquipmentEditorComponent>(3);
                content.AddComponentParameter(4, "EquipmentData", DataLoader.AllTierDataClean.Tiers[3].EquipmentData);
                // The tier is passed as the string "3". The editor receives it exactly as written,
                // alongside the equipment data taken from entry 3.
                content.AddComponentParameter(5, "Tier", "3");
                content.CloseComponent();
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
