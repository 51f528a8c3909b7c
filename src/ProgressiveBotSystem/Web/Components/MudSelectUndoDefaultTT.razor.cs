/*
 * Renders one settings row as four grid cells: an empty spacer, a label with a hover tooltip, a
 * dense drop-down of strings, and a slot for a single Undo or Default button. BuildRenderTree
 * places the cells by hand and hands their content to the Render methods as RenderFragments. The
 * selection and both actions belong to the parent: choices and clicks go out through the callback
 * parameters.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Components;

/// <summary>
/// Mud Select + Tooltip + Undo + default button.
/// </summary>
public class MudSelectUndoDefaultTT : ComponentBase
{
    [Parameter]
    public string Label { get; set; } = "";

    [Parameter]
    public string TooltipText { get; set; } = "";

    /// <summary>
    /// Shown as the current selection; the component keeps no copy, so the parent is expected to
    /// pass the updated value back on its next render.
    /// </summary>
    [Parameter]
    public string Value { get; set; } = "";

    [Parameter]
    public EventCallback<string> ValueChanged { get; set; }

    /// <summary>
    /// Each string becomes both the value and the visible text of one option; an empty sequence
    /// yields a drop-down with no options.
    /// </summary>
    [Parameter]
    public IEnumerable<string> Items { get; set; } = [];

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
    /// Widths are 1 + 4 + 6 + 1 = 12 columns, one full MudBlazor grid row; only MudItem cells are
    /// emitted, so the row lines up with whatever grid the caller places it in.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", 1);
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n");

        builder.OpenComponent<MudItem>(3);
        builder.AddComponentParameter(4, "xs", 4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderLabel);
        builder.CloseComponent();
        builder.AddMarkupContent(6, "\r\n");

        builder.OpenComponent<MudItem>(7);
        builder.AddComponentParameter(8, "xs", 6);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)RenderSelect);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n");

        builder.OpenComponent<MudItem>(11);
        builder.AddComponentParameter(12, "xs", 1);
        builder.AddAttribute(13, "ChildContent", (RenderFragment)RenderActionButtons);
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

    private void RenderSelect(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudPaper>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-center mud-width-full");
        builder.AddComponentParameter(2, "Elevation", 0);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<MudSelect<string>>(0);
            paper.AddComponentParameter(1, "Value", Value);
            // Passes the user's choice straight on to the parent's ValueChanged.
            paper.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<string>(this, ValueChanged));
            paper.AddComponentParameter(3, "Dense", true);
            paper.AddComponentParameter(4, "Disabled", Disabled);
            paper.AddAttribute(5, "ChildContent", (RenderFragment)(select =>
            {
                // Every option uses the same sequence numbers and no key, so options are matched
                // to earlier ones by position when Items changes between renders.
                foreach (var item in Items)
                {
                    select.OpenComponent<MudSelectItem<string>>(0);
                    select.AddComponentParameter(1, "Value", item);
                    // The foreach variable is fresh per iteration, so each option's content lambda
                    // captures its own item rather than the last one.
                    select.AddAttribute(2, "ChildContent", (RenderFragment)(option => option.AddContent(0, item)));
                    select.CloseComponent();
                }
            }));
            paper.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows at most one button: Undo when HasPendingChanges and the undo toggle are both true,
    /// else Default when IsNonDefault and the default toggle are both true, else nothing. For
    /// example, pending changes with the undo toggle off plus a non-default value with the default
    /// toggle on gives Default.
    /// </summary>
    private void RenderActionButtons(RenderTreeBuilder builder)
    {
        // The MainLayout flags are read through the type, so one setting governs every instance,
        // and a change shows only when this component renders again.
        if (HasPendingChanges && MainLayout.AppUndoButtonToggle)
        {
            builder.OpenComponent<MudButton>(0);
            // The lowercase "onclick" still binds to MudButton's OnClick because component
            // parameter names are matched case-insensitively.
            builder.AddComponentParameter(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnUndo));
            builder.AddComponentParameter(2, "Variant", Variant.Filled);
            builder.AddComponentParameter(3, "Color", Color.Inherit);
            builder.AddComponentParameter(4, "Size", Size.Small);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(button => button.AddContent(0, "Undo")));
            builder.CloseComponent();
        }
        else if (IsNonDefault && MainLayout.AppDefaultButtonToggle)
        {
            // Default uses sequence numbers 6 to 11, distinct from Undo's 0 to 5, so switching
            // branches makes the renderer replace the button instead of reusing the Undo instance
            // with new parameters.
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
