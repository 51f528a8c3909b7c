/*
 * Renders one slider row as five grid cells: a spacer, a label with a hover tooltip, a read-only
 * readout of the current number, the slider itself, and an empty trailing cell. BuildRenderTree
 * builds the cells by hand and hands each cell's content to a Render method as a RenderFragment.
 * The number belongs to the parent: slider movement goes out through ValueChanged and the shown
 * value comes back in through Value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Components;

/// <summary>
/// Mud Slider + Tooltip blazor component.
/// </summary>
public class MudSliderChildTT : ComponentBase
{
    [Parameter]
    public int Value { get; set; }

    [Parameter]
    public EventCallback<int> ValueChanged { get; set; }

    [Parameter]
    public string Label { get; set; } = "";

    [Parameter]
    public string TooltipText { get; set; } = "";

    /// <summary>
    /// Min and Max default to a 1 to 100 range and are passed to the slider unchanged; this
    /// component does no clamping of Value.
    /// </summary>
    [Parameter]
    public int Min { get; set; } = 1;

    [Parameter]
    public int Max { get; set; } = 100;

    [Parameter]
    public bool Disabled { get; set; }

    [Parameter] public bool HasPendingChanges { get; set; }
    [Parameter] public bool IsNonDefault { get; set; }

    /// <summary>
    /// Widths are 2 + 3 + 1 + 5 + 1 = 12 columns, one full MudBlazor grid row; the empty last cell
    /// keeps the same layout as MudSliderChildUndoDefaultTT, whose last cell holds its action
    /// button.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", 2);
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n");

        builder.OpenComponent<MudItem>(3);
        builder.AddComponentParameter(4, "xs", 3);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderLabel);
        builder.CloseComponent();
        builder.AddMarkupContent(6, "\r\n");

        builder.OpenComponent<MudItem>(7);
        builder.AddComponentParameter(8, "xs", 1);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)RenderValueDisplay);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n");

        builder.OpenComponent<MudItem>(11);
        builder.AddComponentParameter(12, "xs", 5);
        builder.AddAttribute(13, "ChildContent", (RenderFragment)RenderSlider);
        builder.CloseComponent();
        builder.AddMarkupContent(14, "\r\n");

        builder.OpenComponent<MudItem>(15);
        builder.AddComponentParameter(16, "xs", 1);
        builder.CloseComponent();
    }

    private void RenderLabel(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudPaper>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-center mud-width-full ma-1");
        builder.AddComponentParameter(2, "Elevation", 0);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<MudTooltip>(0);
            paper.AddComponentParameter(1, "Text", TooltipText);
            paper.AddComponentParameter(2, "Color", Color.Dark);
            paper.AddComponentParameter(3, "Placement", Placement.Right);
            paper.AddComponentParameter(4, "Arrow", true);
            paper.AddAttribute(5, "ChildContent", (RenderFragment)(tooltip =>
            {
                tooltip.OpenComponent<MudText>(0);
                tooltip.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, Label)));
                tooltip.CloseComponent();
            }));
            paper.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// An outlined button with no click handler, used only to show Value as text, for example 42 as
    /// "42"; it greys out together with the slider through Disabled.
    /// </summary>
    private void RenderValueDisplay(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudButton>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Outlined);
        builder.AddComponentParameter(2, "Color", Color.Inherit);
        builder.AddComponentParameter(3, "Size", Size.Small);
        builder.AddComponentParameter(4, "Disabled", Disabled);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(button => button.AddContent(0, Value)));
        builder.CloseComponent();
    }

    private void RenderSlider(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSlider<int>>(0);
        builder.AddComponentParameter(1, "Value", Value);
        // Hands each new slider position straight to the parent's ValueChanged; the readout
        // changes only when the parent passes the new Value back and this component renders again.
        builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<int>(this, ValueChanged));
        // With Immediate set, ValueChanged fires while the thumb is dragged rather than only on
        // release, so the readout can follow the drag.
        builder.AddComponentParameter(3, "Immediate", true);
        builder.AddComponentParameter(4, "Min", Min);
        builder.AddComponentParameter(5, "Max", Max);
        builder.AddComponentParameter(6, "Color", Color.Tertiary);
        builder.AddComponentParameter(7, "Variant", Variant.Outlined);
        builder.AddComponentParameter(8, "Size", Size.Medium);
        builder.AddComponentParameter(9, "Disabled", Disabled);
        builder.CloseComponent();
    }
}
