/*
 * Renders one slider row with undo and reset-to-default controls as five grid cells: a spacer, a
 * label with a hover tooltip, a read-only readout of the number, the slider, and a slot for a
 * single Undo or Default button. BuildRenderTree lays out the cells and delegates their content to
 * Render methods as RenderFragments. The value and both actions stay with the parent: slider moves
 * go out through ValueChanged, clicks go to OnUndo or OnDefault, and the number shown comes back
 * in through Value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Components;

/// <summary>
/// Mud Slider + Tooltip + Undo + default button.
/// </summary>
public class MudSliderChildUndoDefaultTT : ComponentBase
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
    /// Min 1 and Max 100 by default, passed to the slider as is with no clamping of Value here.
    /// </summary>
    [Parameter]
    public int Min { get; set; } = 1;

    [Parameter]
    public int Max { get; set; } = 100;

    [Parameter]
    public bool Disabled { get; set; }

    [Parameter]
    public bool HasPendingChanges { get; set; }

    [Parameter]
    public bool IsNonDefault { get; set; }

    /// <summary>
    /// Invoked with no arguments when Undo is clicked; the button stays until the parent passes
    /// HasPendingChanges as false.
    /// </summary>
    [Parameter]
    public EventCallback OnUndo { get; set; }

    [Parameter]
    public EventCallback OnDefault { get; set; }

    /// <summary>
    /// Widths 2 + 3 + 1 + 5 + 1 = 12, a full MudBlazor grid row, the same cells as MudSliderChildTT
    /// except that the last one holds the action button.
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
        builder.AddAttribute(17, "ChildContent", (RenderFragment)RenderActionButtons);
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
    /// Outlined button with no click handler that only shows Value as text, such as 7 as "7", and
    /// is disabled along with the slider.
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
        // Each new position goes straight to the parent's ValueChanged; the readout moves only
        // after the parent hands back the new Value and this component renders again.
        builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<int>(this, ValueChanged));
        // Immediate makes ValueChanged fire during the drag, not only on release.
        builder.AddComponentParameter(3, "Immediate", true);
        builder.AddComponentParameter(4, "Min", Min);
        builder.AddComponentParameter(5, "Max", Max);
        builder.AddComponentParameter(6, "Color", Color.Tertiary);
        builder.AddComponentParameter(7, "Variant", Variant.Outlined);
        builder.AddComponentParameter(8, "Size", Size.Medium);
        builder.AddComponentParameter(9, "Disabled", Disabled);
        builder.CloseComponent();
    }

    /// <summary>
    /// At most one button: Undo when HasPendingChanges and the undo toggle are both true, else
    /// Default when IsNonDefault and the default toggle are both true, else an empty cell. With
    /// pending changes, a non-default value and both toggles on, only Undo shows.
    /// </summary>
    private void RenderActionButtons(RenderTreeBuilder builder)
    {
        // The toggles are read from MainLayout by type, so one setting governs every instance, and
        // a change appears only when this component next renders.
        if (HasPendingChanges && MainLayout.AppUndoButtonToggle)
        {
            builder.OpenComponent<MudButton>(0);
            // "onclick" binds to MudButton's OnClick because component parameter names are matched
            // case-insensitively.
            builder.AddComponentParameter(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnUndo));
            builder.AddComponentParameter(2, "Variant", Variant.Filled);
            builder.AddComponentParameter(3, "Color", Color.Inherit);
            builder.AddComponentParameter(4, "Size", Size.Small);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(button => button.AddContent(0, "Undo")));
            builder.CloseComponent();
        }
        else if (IsNonDefault && MainLayout.AppDefaultButtonToggle)
        {
            // Sequence numbers 6 to 11 differ from Undo's 0 to 5, so a switch between branches
            // replaces the button rather than reusing the Undo instance with new parameters.
            builder.OpenComponent<MudButton>(6);
            builder.AddComponentParameter(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnDefault));
            builder.AddComponentParameter(8, "Variant", Variant.Filled);
            builder.AddComponentParameter(9, "Color", Color.Dark);
            builder.AddComponentParameter(10, "Size", Size.Small);
            builder.AddAttribute(11, "ChildContent", (RenderFragment)(button => button.AddContent(0, "Default")));
            builder.CloseComponent();
        }
    }
}
