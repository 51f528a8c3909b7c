/*
 * Renders one row of a settings grid for a double value: a blank spacer column, a label with a
 * hover tooltip, a read-only button showing Value, a slider, and a last column that may hold an
 * Undo or a Default button. The component keeps no state of its own. Each slider move goes
 * straight to the parent through ValueChanged, and the parent must send back a new Value before
 * the readout and slider move. Undo and Default clicks are forwarded to OnUndo and OnDefault, and
 * the static toggles on MainLayout are read on every render to decide whether either button
 * appears.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Components;

/// <summary>
///     Slider with Tooltip, Undo, and Default buttons. Supports double values.
/// </summary>
public class MudSliderChildUndoDefaultTTDouble : ComponentBase
{
    /// <summary>
    /// Owned by the parent and fed to both the readout button and the slider, so the two always
    /// show the same number.
    /// </summary>
    [Parameter] public double Value { get; set; }
    /// <summary>
    /// Raised by the slider on each change. The parent should store the new number and pass it back
    /// as Value, or the next render shows the old value again.
    /// </summary>
    [Parameter] public EventCallback<double> ValueChanged { get; set; }
    /// <summary>
    /// Greys out the readout button and the slider.
    /// </summary>
    [Parameter] public bool Disabled { get; set; }
    [Parameter] public string Label { get; set; } = "";
    [Parameter] public string TooltipText { get; set; } = "";
    [Parameter] public double Min { get; set; } = 1;
    [Parameter] public double Max { get; set; } = 100;
    /// <summary>
    /// Slider increment. With the defaults Min 1, Max 100 and Step 0.5, there are (100 - 1) / 0.5 =
    /// 198 steps, giving 199 positions: 1, 1.5, 2, ... 100.
    /// </summary>
    [Parameter] public double Step { get; set; } = 0.5;
    /// <summary>
    /// With MainLayout's undo toggle on, this makes the last column show Undo.
    /// </summary>
    [Parameter] public bool HasPendingChanges { get; set; }
    /// <summary>
    /// Read only when Undo is not shown. With MainLayout's default toggle on, the last column then
    /// shows Default.
    /// </summary>
    [Parameter] public bool IsNonDefault { get; set; }
    [Parameter] public EventCallback OnUndo { get; set; }
    [Parameter] public EventCallback OnDefault { get; set; }

    /// <summary>
    /// The sequence numbers are fixed constants that rise through the method. Blazor's diff matches
    /// frames by them, so keep each one unique and in order when adding or moving elements.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Column widths 2 + 3 + 1 + 5 + 1 add up to 12, one full row of MudBlazor's 12-column
        // grid. This first item has no content and only indents the row.
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", 2);
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n");

        builder.OpenComponent<MudItem>(3);
        builder.AddComponentParameter(4, "xs", 3);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudPaper>(6);
            item.AddComponentParameter(7, "Class", "d-flex align-center mud-width-full ma-1");
            item.AddComponentParameter(8, "Elevation", 0);
            item.AddAttribute(9, "ChildContent", (RenderFragment)(paper =>
            {
                // The tooltip wraps only the label text. TooltipText appears when the pointer is
                // over the label, to its right and with an arrow.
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
            // Shows Value as its text and has no click handler, so it acts as a readout rather
            // than an action.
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
            item.OpenComponent<MudSlider<double>>(34);
            item.AddComponentParameter(35, "Value", Value);
            // Each slider change is passed straight to the parent's ValueChanged. Nothing is
            // stored here.
            item.AddComponentParameter(36, "ValueChanged", EventCallback.Factory.Create<double>(this, ValueChanged));
            // Immediate makes the slider report values while it is dragged, not only on release,
            // so the readout follows the thumb.
            item.AddComponentParameter(37, "Immediate", true);
            item.AddComponentParameter(38, "Min", Min);
            item.AddComponentParameter(39, "Max", Max);
            item.AddComponentParameter(40, "Step", Step);
            item.AddComponentParameter(41, "Color", Color.Tertiary);
            item.AddComponentParameter(42, "Variant", Variant.Outlined);
            item.AddComponentParameter(43, "Size", Size.Medium);
            item.AddComponentParameter(44, "Disabled", Disabled);
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(45, "\r\n");

        builder.OpenComponent<MudItem>(46);
        builder.AddComponentParameter(47, "xs", 1);
        builder.AddAttribute(48, "ChildContent", (RenderFragment)(item =>
        {
            // Undo takes precedence over Default. If HasPendingChanges and IsNonDefault are both
            // true and both toggles are on, only Undo renders. If neither condition holds, the
            // column stays empty.
            if (HasPendingChanges && MainLayout.AppUndoButtonToggle)
            {
                item.OpenComponent<MudButton>(49);
                item.AddComponentParameter(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnUndo));
                item.AddComponentParameter(51, "Variant", Variant.Filled);
                item.AddComponentParameter(52, "Color", Color.Inherit);
                item.AddComponentParameter(53, "Size", Size.Small);
                item.AddAttribute(54, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddContent(55, "Undo");
                }));
                item.CloseComponent();
                // Returning here keeps a Default button from being added next to Undo in the same
                // column.
                return;
            }

            if (IsNonDefault && MainLayout.AppDefaultButtonToggle)
            {
                item.OpenComponent<MudButton>(56);
                // The click goes to OnDefault, and the parent decides what value counts as
                // default.
                item.AddComponentParameter(57, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnDefault));
                item.AddComponentParameter(58, "Variant", Variant.Filled);
                item.AddComponentParameter(59, "Color", Color.Dark);
                item.AddComponentParameter(60, "Size", Size.Small);
                item.AddAttribute(61, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddContent(62, "Default");
                }));
                item.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }
}
