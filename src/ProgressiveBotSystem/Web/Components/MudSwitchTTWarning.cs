/*
 * Renders one settings row as four MudBlazor grid cells: a warning icon with a one- or two-line
 * tooltip, a label with a hover tooltip, an always-enabled switch showing its own true/false text,
 * and a slot for an Undo or Default button. Nothing is stored here. Parameters from the parent
 * drive every render, and the switch value and both button clicks go back through the parent's
 * callbacks. The row changes only after the parent updates Value, HasPendingChanges or
 * IsNonDefault and re-renders it.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Components;

/// <summary>
/// Only parameters and one render method. The decisions made at render time are whether the second
/// warning line shows and which button, if any, fills the last cell.
/// </summary>
public class MudSwitchTTWarning : ComponentBase
{
    /// <summary>
    /// Read for the switch position and its text. The component never writes it, so the switch
    /// shows a new position only once the parent passes it back.
    /// </summary>
    [Parameter]
    public bool Value { get; set; }

    /// <summary>
    /// Receives each new switch value. This is the only way a toggle leaves the component.
    /// </summary>
    [Parameter]
    public EventCallback<bool> ValueChanged { get; set; }

    /// <summary>
    /// Shown as plain text in the second cell. The default is empty.
    /// </summary>
    [Parameter]
    public string Label { get; set; } = "";

    /// <summary>
    /// Hover text for the label cell. Empty by default.
    /// </summary>
    [Parameter]
    public string TooltipText { get; set; } = "";

    /// <summary>
    /// Always rendered as the first tooltip caption, even when empty, so the warning icon appears
    /// in every case.
    /// </summary>
    [Parameter]
    public string WarningTooltip1 { get; set; } = "";

    /// <summary>
    /// The second caption and its extra spacer are omitted when this is null or empty.
    /// </summary>
    [Parameter]
    public string WarningTooltip2 { get; set; } = "";

    /// <summary>
    /// Wins over IsNonDefault. When it is true and the layout's undo toggle is on, only Undo is
    /// offered.
    /// </summary>
    [Parameter]
    public bool HasPendingChanges { get; set; }

    /// <summary>
    /// Matters only when the Undo branch is not taken.
    /// </summary>
    [Parameter]
    public bool IsNonDefault { get; set; }

    /// <summary>
    /// A callback without arguments. The Undo button's mouse arguments are discarded.
    /// </summary>
    [Parameter]
    public EventCallback OnUndo { get; set; }

    /// <summary>
    /// A callback without arguments, raised by the Default button.
    /// </summary>
    [Parameter]
    public EventCallback OnDefault { get; set; }

    /// <summary>
    /// Each builder call carries a fixed literal sequence number. Blazor's diff matches elements
    /// between renders by these numbers, so they must stay unique constants in source order,
    /// especially across the conditional branches below.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // The warning cell. Column widths 1, 4, 6 and 1 add up to the 12-column MudBlazor grid
        // row.
        __builder.OpenComponent<MudBlazor.MudItem>(0);
        __builder.AddComponentParameter(1, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
        // The nested fragments run when their child renders and read the current parameter values
        // at that time.
        __builder.AddAttribute(2, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudBlazor.MudPaper>(3);
            __builder2.AddComponentParameter(4, "Class", (object)"d-flex justify-center mud-width-full ma-1");
            __builder2.AddComponentParameter(5, "Elevation", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(0));
            __builder2.AddAttribute(6, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<MudBlazor.MudTooltip>(7);
                __builder3.AddComponentParameter(8, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Dark));
                __builder3.AddComponentParameter(9, "Placement", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Placement>(MudBlazor.Placement.Top));
                __builder3.AddComponentParameter(10, "Arrow", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder3.AddAttribute(11, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudIconButton>(12);
                    // Inline SVG path markup drawn by MudIconButton as the icon. The button has no
                    // click handler, so it only serves as the tooltip anchor.
                    __builder4.AddComponentParameter(13, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M1 21h22L12 2 1 21zm12-3h-2v-2h2v2zm0-4h-2v-4h2v4z\"/>"));
                    __builder4.AddComponentParameter(14, "Size", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                    __builder4.CloseComponent();
                }
                ));
                // TooltipContent allows several caption lines where Text would allow only one
                // string.
                __builder3.AddAttribute(15, "TooltipContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudText>(16);
                    __builder4.AddComponentParameter(17, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.caption));
                    __builder4.AddAttribute(18, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        __builder5.AddContent(19, WarningTooltip1);
                    }
                    ));
                    __builder4.CloseComponent();
                    // Whitespace text with no layout effect.
                    __builder4.AddMarkupContent(20, "\r\n                ");
                    // Always rendered after the first caption, whether or not a second line
                    // follows.
                    __builder4.OpenComponent<MudBlazor.MudSpacer>(21);
                    __builder4.CloseComponent();
                    // Example: with WarningTooltip2 = "" the tooltip holds caption one and one
                    // spacer. With "x" it adds a second spacer and "x" as a second caption.
                    if (!string.IsNullOrEmpty(WarningTooltip2))
                    {
                        __builder4.OpenComponent<MudBlazor.MudSpacer>(22);
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(23, "\r\n                    ");
                        __builder4.OpenComponent<MudBlazor.MudText>(24);
                        __builder4.AddComponentParameter(25, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.caption));
                        __builder4.AddAttribute(26, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(27, WarningTooltip2);
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                }
                ));
                __builder3.CloseComponent();
            }
            ));
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(28, "\r\n");
        // Label cell, 4 columns wide, with TooltipText shown on hover.
        __builder.OpenComponent<MudBlazor.MudItem>(29);
        __builder.AddComponentParameter(30, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
        __builder.AddAttribute(31, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudBlazor.MudPaper>(32);
            __builder2.AddComponentParameter(33, "Class", (object)"d-flex align-center mud-width-full ma-1");
            __builder2.AddComponentParameter(34, "Elevation", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(0));
            __builder2.AddAttribute(35, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<MudBlazor.MudTooltip>(36);
                // Plain string only. Unlike the warning tooltip, it cannot hold several lines.
                __builder3.AddComponentParameter(37, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TooltipText));
                __builder3.AddComponentParameter(38, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Dark));
                __builder3.AddComponentParameter(39, "Placement", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Placement>(MudBlazor.Placement.Top));
                __builder3.AddComponentParameter(40, "Arrow", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder3.AddAttribute(41, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudText>(42);
                    __builder4.AddAttribute(43, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        // A null Label renders nothing rather than failing.
                        __builder5.AddContent(44, Label);
                    }
                    ));
                    __builder4.CloseComponent();
                }
                ));
                __builder3.CloseComponent();
            }
            ));
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(45, "\r\n");
        // Switch cell, 6 of the 12 columns.
        __builder.OpenComponent<MudBlazor.MudItem>(46);
        __builder.AddComponentParameter(47, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
        __builder.AddAttribute(48, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudBlazor.MudPaper>(49);
            __builder2.AddComponentParameter(50, "Class", (object)"d-flex align-center mud-width-full");
            __builder2.AddComponentParameter(51, "Elevation", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(0));
            __builder2.AddAttribute(52, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<MudBlazor.MudSwitch<bool>>(53);
                __builder3.AddComponentParameter(54, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Value));
                // The parent's ValueChanged is wrapped with this component as receiver. The
                // toggled value goes to the parent, and nothing here updates Value.
                __builder3.AddComponentParameter(55, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, ValueChanged)));
                __builder3.AddComponentParameter(56, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Tertiary));
                __builder3.AddComponentParameter(57, "UncheckedColor", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Default));
                // Left placement puts the true/false text before the toggle.
                __builder3.AddComponentParameter(58, "LabelPlacement", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Placement>(MudBlazor.Placement.Left));
                // No Disabled parameter is passed, so the switch can be toggled whenever it is
                // rendered.
                __builder3.AddAttribute(59, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    // The bool prints as "True" or "False" beside the toggle.
                    __builder4.AddContent(60, Value);
                }
                ));
                __builder3.CloseComponent();
            }
            ));
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(61, "\r\n");
        // The button cell is 1 column wide and is rendered even when it ends up empty, so the
        // other columns do not shift.
        __builder.OpenComponent<MudBlazor.MudItem>(62);
        __builder.AddComponentParameter(63, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
        __builder.AddAttribute(64, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            // Example: HasPendingChanges = true with AppUndoButtonToggle = false skips Undo and
            // lets the Default check run. The static MainLayout toggles are read only when this
            // fragment renders, so a change to them shows at the next re-render of this row.
            if (HasPendingChanges && ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
            {
                __builder2.OpenComponent<MudBlazor.MudButton>(65);
                // Blazor matches parameter names without regard to case, so "onclick" reaches the
                // button's click parameter. Clicking raises the parent's OnUndo.
                __builder2.AddComponentParameter(66, "onclick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, OnUndo)));
                __builder2.AddComponentParameter(67, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                __builder2.AddComponentParameter(68, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Inherit));
                __builder2.AddComponentParameter(69, "Size", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                __builder2.AddAttribute(70, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // The Undo label is fixed text.
                    __builder3.AddContent(71, "Undo");
                }
                ));
                __builder2.CloseComponent();
            }
            else if (IsNonDefault && ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
            {
                // Only reached when Undo was not shown and both IsNonDefault and the layout's
                // default toggle are true. Otherwise the cell renders nothing.
                __builder2.OpenComponent<MudBlazor.MudButton>(72);
                // Raises the parent's OnDefault on click, and the mouse arguments are dropped.
                __builder2.AddComponentParameter(73, "onclick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, OnDefault)));
                __builder2.AddComponentParameter(74, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                __builder2.AddComponentParameter(75, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Dark));
                __builder2.AddComponentParameter(76, "Size", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                __builder2.AddAttribute(77, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // The Default label is fixed text. Only the Dark colour sets this button apart
                    // from Undo.
                    __builder3.AddContent(78, "Default");
                }
                ));
                __builder2.CloseComponent();
            }
        }
        ));
        __builder.CloseComponent();
    }
}
