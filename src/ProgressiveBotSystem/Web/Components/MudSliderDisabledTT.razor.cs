/*
 * Renders one row of a settings grid for an int value: an empty spacer column, a label that shows
 * TooltipText on hover, a read-only button showing Value, a slider, and a last column that may
 * hold an Undo or a Default button. No value is kept here. Slider changes leave through
 * ValueChanged, and the parent must pass back the new Value before the readout and slider show it.
 * Clicks on Undo and Default go to OnUndo and OnDefault, and MainLayout's static toggles are
 * checked on each render to decide whether those buttons appear. The slider gets no step
 * parameter, so it moves by MudSlider's own step.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Components;

/// <summary>
///     Slider with Tooltip, value display, and Undo/Default buttons.
/// </summary>
public class MudSliderDisabledTT : ComponentBase
{
    /// <summary>
    /// Parent-owned value, shown by both the readout button and the slider.
    /// </summary>
    [Parameter] public int Value { get; set; }

    /// <summary>
    /// Fired on every slider change. The parent has to update Value from it, or the next render
    /// passes the old number back in.
    /// </summary>
    [Parameter] public EventCallback<int> ValueChanged { get; set; }

    /// <summary>
    /// Greys out the readout button and the slider.
    /// </summary>
    [Parameter] public bool Disabled { get; set; }

    [Parameter] public string Label { get; set; } = "";

    [Parameter] public string TooltipText { get; set; } = "";

    /// <summary>
    /// Lower and upper slider bounds, passed through to the slider unchanged.
    /// </summary>
    [Parameter] public int Min { get; set; } = 1;

    [Parameter] public int Max { get; set; } = 100;

    /// <summary>
    /// Together with MainLayout's undo toggle, this puts an Undo button in the last column.
    /// </summary>
    [Parameter] public bool HasPendingChanges { get; set; }

    /// <summary>
    /// Considered only when Undo is not shown. With MainLayout's default toggle also on, a Default
    /// button appears instead.
    /// </summary>
    [Parameter] public bool IsNonDefault { get; set; }

    [Parameter] public EventCallback OnUndo { get; set; }

    [Parameter] public EventCallback OnDefault { get; set; }

    /// <summary>
    /// The sequence numbers are constant and increasing. Blazor's diff relies on them to match
    /// frames between renders, so each must stay unique and keep its order when the layout is
    /// edited.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Column widths 1 + 4 + 1 + 5 + 1 make 12, filling one row of MudBlazor's 12-column grid.
        // This item has no content and serves only as a left indent.
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", 1);
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n");

        builder.OpenComponent<MudItem>(3);
        builder.AddComponentParameter(4, "xs", 4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudPaper>(6);
            item.AddComponentParameter(7, "Class", "d-flex align-center mud-width-full ma-1");
            item.AddComponentParameter(8, "Elevation", 0);
            item.AddAttribute(9, "ChildContent", (RenderFragment)(paper =>
            {
                // Only the label text sits inside the tooltip, so hovering the label shows
                // TooltipText to its right with an arrow.
                paper.OpenComponent<MudTooltip>(10);
                paper.AddComponentParameter(11, "Text", TooltipText);
                paper.AddComponentParameter(12, "Color", Color.Dark);
                paper.AddComponentParameter(13, "Placement", Placement.Right);
                paper.AddComponentParameter(14, "Arrow", true);
                paper.AddAttribute(15, "ChildContent", (RenderFragment)(tooltip =>
                {
                    tooltip.OpenComponent<MudText>(16);
                    tooltip.AddAttribute(17, "ChildContent", (RenderFragment)(text =>
                    {
                        text.AddContent(18, Label);
                    }));
                    tooltip.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(19, "\r\n");

        builder.OpenComponent<MudItem>(20);
        builder.AddComponentParameter(21, "xs", 1);
        builder.AddAttribute(22, "ChildContent", (RenderFragment)(item =>
        {
            // Displays Value as its text and has no click handler, acting as a plain readout.
            item.OpenComponent<MudButton>(23);
            item.AddComponentParameter(24, "Variant", Variant.Outlined);
            item.AddComponentParameter(25, "Color", Color.Inherit);
            item.AddComponentParameter(26, "Size", Size.Small);
            item.AddComponentParameter(27, "Disabled", Disabled);
            item.AddAttribute(28, "ChildContent", (RenderFragment)(button =>
            {
                button.AddContent(29, Value);
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(30, "\r\n");

        builder.OpenComponent<MudItem>(31);
        builder.AddComponentParameter(32, "xs", 5);
        builder.AddAttribute(33, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudSlider<int>>(34);
            item.AddComponentParameter(35, "Value", Value);
            // Hands each slider change directly to the parent's ValueChanged without keeping a
            // copy.
            item.AddComponentParameter(36, "ValueChanged", EventCallback.Factory.Create<int>(this, ValueChanged));
            // Immediate makes the slider raise changes while it is being dragged, so the readout
            // updates with the thumb instead of only on release.
            item.AddComponentParameter(37, "Immediate", true);
            item.AddComponentParameter(38, "Min", Min);
            item.AddComponentParameter(39, "Max", Max);
            item.AddComponentParameter(40, "Color", Color.Tertiary);
            item.AddComponentParameter(41, "Variant", Variant.Outlined);
            item.AddComponentParameter(42, "Size", Size.Medium);
            item.AddComponentParameter(43, "Disabled", Disabled);
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(44, "\r\n");

        builder.OpenComponent<MudItem>(45);
        builder.AddComponentParameter(46, "xs", 1);
        builder.AddAttribute(47, "ChildContent", (RenderFragment)(item =>
        {
            // Undo outranks Default. If there are pending changes and the value is also
            // non-default, with both toggles on, only Undo renders. If neither condition holds,
            // the column is left empty.
            if (HasPendingChanges && MainLayout.AppUndoButtonToggle)
            {
                item.OpenComponent<MudButton>(48);
                item.AddComponentParameter(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnUndo));
                item.AddComponentParameter(50, "Variant", Variant.Filled);
                item.AddComponentParameter(51, "Color", Color.Inherit);
                item.AddComponentParameter(52, "Size", Size.Small);
                item.AddAttribute(53, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddContent(54, "Undo");
                }));
                item.CloseComponent();
                // This return stops the Default check, so the column never holds both buttons.
                return;
            }

            if (IsNonDefault && MainLayout.AppDefaultButtonToggle)
            {
                item.OpenComponent<MudButton>(55);
                // The click is handed to OnDefault, and the parent decides what the default value
                // is.
                item.AddComponentParameter(56, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnDefault));
                item.AddComponentParameter(57, "Variant", Variant.Filled);
                item.AddComponentParameter(58, "Color", Color.Dark);
                item.AddComponentParameter(59, "Size", Size.Small);
                item.AddAttribute(60, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddContent(61, "Default");
                }));
                item.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }
}
