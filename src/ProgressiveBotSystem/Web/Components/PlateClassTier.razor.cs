/*
 * Renders one tier of plate settings as a tooltip-labelled header followed by four PlateClassRow
 * editors, one each for the front, back, left side and right side plates. Each row gets the
 * dictionary for its position, plus callbacks that tag every edit, undo or reset with that
 * position's key before passing it on through this component's own parent callbacks. The row flags
 * are recomputed on each render. Pending changes are looked up in the shared
 * MainLayout.pendingChanges collection using ChangeKeyPrefix, and non-default status comes from
 * comparing the values against Defaults.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Components;

public class PlateClassTier : ComponentBase
{
    [Parameter] public string TierLabel { get; set; } = "";
    [Parameter] public string TooltipText { get; set; } = "";
    [Parameter] public string ChangeKeyPrefix { get; set; } = "";
    [Parameter] public Dictionary<string, double> FrontValues { get; set; } = new();
    [Parameter] public Dictionary<string, double> BackValues { get; set; } = new();
    [Parameter] public Dictionary<string, double> LeftValues { get; set; } = new();
    [Parameter] public Dictionary<string, double> RightValues { get; set; } = new();
    [Parameter] public EventCallback<(string Position, string SubKey, double Value)> ValuesChanged { get; set; }
    [Parameter] public Dictionary<string, double> Defaults { get; set; } = new();
    [Parameter] public EventCallback<string> OnUndo { get; set; }
    [Parameter] public EventCallback<string> OnDefault { get; set; }

    /// <summary>
    /// The first MudItem is an empty 1-column spacer, so the tooltip label sits in the remaining 11
    /// columns of MudBlazor's 12-column grid row.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", 1);
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n");
        builder.OpenComponent<MudItem>(3);
        builder.AddComponentParameter(4, "xs", 11);
        builder.AddComponentParameter(5, "Style", "margin-top: 20px;");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(itemBuilder =>
        {
            itemBuilder.OpenComponent<MudTooltip>(7);
            itemBuilder.AddComponentParameter(8, "Text", TooltipText);
            itemBuilder.AddComponentParameter(9, "Color", Color.Dark);
            itemBuilder.AddComponentParameter(10, "Placement", Placement.Right);
            itemBuilder.AddComponentParameter(11, "Arrow", true);
            itemBuilder.AddAttribute(12, "ChildContent", (RenderFragment)(tooltipBuilder =>
            {
                tooltipBuilder.OpenComponent<MudText>(13);
                tooltipBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    textBuilder.AddContent(15, TierLabel);
                }));
                tooltipBuilder.CloseComponent();
            }));
            itemBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(16, "\r\n\r\n");
        // Each row takes nine sequence numbers, from its start through start+8. Row starts are
        // spaced ten apart, leaving one slot for the markup between rows: the front row uses 17–25
        // and the following markup uses 26.
        BuildPlateRow(builder, 17, "Front Plate", "front_plate", FrontValues);
        builder.AddMarkupContent(26, "\r\n");
        BuildPlateRow(builder, 27, "Back Plate", "back_plate", BackValues);
        builder.AddMarkupContent(36, "\r\n");
        BuildPlateRow(builder, 37, "Left Side Plate", "left_side_plate", LeftValues);
        builder.AddMarkupContent(46, "\r\n");
        BuildPlateRow(builder, 47, "Right Side Plate", "right_side_plate", RightValues);
    }

    /// <summary>
    /// Builds one PlateClassRow. The lambdas capture position, so edit, undo and default events
    /// from this row reach the parent already labelled with their plate key.
    /// </summary>
    private void BuildPlateRow(RenderTreeBuilder builder, int sequence, string label, string position, Dictionary<string, double> values)
    {
        builder.OpenComponent<PlateClassRow>(sequence);
        builder.AddComponentParameter(sequence + 1, "Label", label);
        builder.AddComponentParameter(sequence + 2, "TooltipText", TooltipText);
        builder.AddComponentParameter(sequence + 3, "Values", values);
        builder.AddComponentParameter(sequence + 4, "ValuesChanged",
            EventCallback.Factory.Create<(string, double)>(this, e => OnChanged(position, e)));
        builder.AddComponentParameter(sequence + 5, "HasPendingChanges", HasPendingChanges(position));
        builder.AddComponentParameter(sequence + 6, "IsNonDefault", IsNonDefault(values));
        builder.AddComponentParameter(sequence + 7, "OnUndo",
            EventCallback.Factory.Create(this, () => OnUndo.InvokeAsync(position)));
        builder.AddComponentParameter(sequence + 8, "OnDefault",
            EventCallback.Factory.Create(this, () => OnDefault.InvokeAsync(position)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Range(2, 5) yields class numbers 2 through 6. With prefix "T1" and position "back_plate",
    /// the keys tested run from "T1_back_plate_Class2" to "T1_back_plate_Class6".
    /// </summary>
    private bool HasPendingChanges(string position) =>
        Enumerable.Range(2, 5).Any(c => MainLayout.pendingChanges.Contains($"{ChangeKeyPrefix}_{position}_Class{c}"));

    /// <summary>
    /// Only keys that also exist in Defaults are compared, and differences up to 0.0001 count as
    /// equal. A value of 1.00005 against a default of 1.0 stays default, and an empty dictionary
    /// yields false.
    /// </summary>
    private bool IsNonDefault(Dictionary<string, double> values) =>
        values.Any(kvp => Defaults.TryGetValue(kvp.Key, out var d) && Math.Abs(kvp.Value - d) > 0.0001);

    /// <summary>
    /// Widens the row's (SubKey, Value) pair into the (Position, SubKey, Value) tuple that
    /// ValuesChanged expects.
    /// </summary>
    private async Task OnChanged(string position, (string SubKey, double Value) e)
    {
        await ValuesChanged.InvokeAsync((position, e.SubKey, e.Value));
    }
}
