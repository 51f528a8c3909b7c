/*
 * Renders one settings row as four MudBlazor grid cells: a warning icon whose tooltip shows one or
 * two caption lines, a label with its own hover tooltip, a switch that can be disabled and shows
 * its own true/false text, and a slot for an Undo or Default button. The component keeps no state
 * of its own. Every value comes from parameters set by the parent. Switch toggles and button
 * clicks are passed back only through the parent's callbacks, so the parent must update Value,
 * HasPendingChanges and IsNonDefault and re-render for the row to change.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Components;

/// <summary>
/// Values set by the parent arrive as parameters. The only logic is the two render-time checks in
/// BuildRenderTree: one decides whether the second warning line appears, and one picks Undo,
/// Default or no button.
/// </summary>
public class MudSwitchTTDisabledWarning: ComponentBase
{
    /// <summary>
    /// Shown by the switch and as its text. The component never assigns it, so a toggle only shows
    /// after the parent sends the new value back.
    /// </summary>
    [Parameter]
    public bool Value { get; set; }

    /// <summary>
    /// Called with the switch's new value. Without a handler here, nothing stores the toggled
    /// value.
    /// </summary>
    [Parameter]
    public EventCallback<bool> ValueChanged { get; set; }

    /// <summary>
    /// Goes to the switch only. The warning icon and the Undo/Default buttons stay clickable when
    /// it is true.
    /// </summary>
    [Parameter]
    public bool Disabled { get; set; }

    [Parameter]
    public string Label { get; set; } = "";

    /// <summary>
    /// Plain text shown when hovering over the label cell. The default is empty.
    /// </summary>
    [Parameter]
    public string TooltipText { get; set; } = "";

    /// <summary>
    /// Printed as the first caption every time the warning tooltip renders, even when it is empty.
    /// So the icon and its tooltip appear whatever the text is.
    /// </summary>
    [Parameter]
    public string WarningTooltip1 { get; set; } = "";

    /// <summary>
    /// Optional second caption. Null or empty leaves it and its extra spacer out of the tooltip.
    /// </summary>
    [Parameter]
    public string WarningTooltip2 { get; set; } = "";

    /// <summary>
    /// Checked before IsNonDefault. When it is true and the layout's undo toggle is on, Undo is
    /// shown and Default is not.
    /// </summary>
    [Parameter]
    public bool HasPendingChanges { get; set; }

    /// <summary>
    /// Only used when the Undo branch is not taken, that is, when HasPendingChanges is false or the
    /// layout's undo toggle is off.
    /// </summary>
    [Parameter]
    public bool IsNonDefault { get; set; }

    /// <summary>
    /// Has no arguments. The Undo button's mouse arguments are dropped when this is wrapped for the
    /// button.
    /// </summary>
    [Parameter]
    public EventCallback OnUndo { get; set; }

    /// <summary>
    /// Has no arguments, like OnUndo. It is raised by the Default button.
    /// </summary>
    [Parameter]
    public EventCallback OnDefault { get; set; }

    /// <summary>
    /// The integer passed to each builder call is a fixed sequence number that Blazor's diffing
    /// uses to match frames between renders. Each must stay a unique literal in source order.
    /// Deriving them at run time or reusing one would break how updates are matched, for example
    /// inside the WarningTooltip2 and button branches.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // The first cell holds the warning icon. The grid widths are 1 + 4 + 6 + 1 = 12 columns,
        // which fills one MudBlazor grid row.
        __builder.OpenComponent<MudBlazor.MudItem>(0);
        __builder.AddComponentParameter(1, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
        // Each nested RenderFragment lambda runs when its child component renders. It reads the
        // parameters at that moment, not when this method is called.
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
                    // The icon is given as inline SVG path markup. MudIconButton renders it as the
                    // button's icon; it is not a file name or a named icon.
                    __builder4.AddComponentParameter(13, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M1 21h22L12 2 1 21zm12-3h-2v-2h2v2zm0-4h-2v-4h2v4z\"/>"));
                    __builder4.AddComponentParameter(14, "Size", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                    __builder4.CloseComponent();
                }
                ));
                // TooltipContent is used instead of the Text parameter so the tooltip can hold
                // several MudText lines and spacers, not one string.
                __builder3.AddAttribute(15, "TooltipContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudText>(16);
                    __builder4.AddComponentParameter(17, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.caption));
                    __builder4.AddAttribute(18, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        __builder5.AddContent(19, WarningTooltip1);
                    }
                    ));
                    __builder4.CloseComponent();
                    // Whitespace text only. It adds nothing to the layout.
                    __builder4.AddMarkupContent(20, "\r\n                ");
                    // This spacer is rendered whether or not a second warning line follows.
                    __builder4.OpenComponent<MudBlazor.MudSpacer>(21);
                    __builder4.CloseComponent();
                    // Example: WarningTooltip2 = null or "" gives caption one plus one spacer;
                    // WarningTooltip2 = "x" gives caption one, two spacers, then "x" as a second
                    // caption.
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
        // The second cell is 4 columns wide and shows Label, with TooltipText on hover.
        __builder.OpenComponent<MudBlazor.MudItem>(29);
        __builder.AddComponentParameter(30, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
        __builder.AddAttribute(31, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudBlazor.MudPaper>(32);
            __builder2.AddComponentParameter(33, "Class", (object)"d-flex align-center mud-width-full ma-1");
            __builder2.AddComponentParameter(34, "Elevation", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(0));
            __builder2.AddAttribute(35, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<MudBlazor.MudTooltip>(36);
                // Set through Text, not TooltipContent, so only plain text fits here.
                __builder3.AddComponentParameter(37, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TooltipText));
                __builder3.AddComponentParameter(38, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Dark));
                __builder3.AddComponentParameter(39, "Placement", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Placement>(MudBlazor.Placement.Top));
                __builder3.AddComponentParameter(40, "Arrow", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder3.AddAttribute(41, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudText>(42);
                    __builder4.AddAttribute(43, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        // A null Label renders no text and does not throw.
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
        __builder.OpenComponent<MudBlazor.MudItem>(46);
        // The third cell takes the widest share, 6 of the 12 columns, for the switch.
        __builder.AddComponentParameter(47, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
        __builder.AddAttribute(48, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudBlazor.MudPaper>(49);
            __builder2.AddComponentParameter(50, "Class", (object)"d-flex align-center mud-width-full");
            __builder2.AddComponentParameter(51, "Elevation", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(0));
            __builder2.AddAttribute(52, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<MudBlazor.MudSwitch<bool>>(53);
                __builder3.AddComponentParameter(54, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Value));
                // Wraps the parent's ValueChanged with this component as receiver. The switch's
                // new value goes straight to the parent, and Value here stays as it was until the
                // parent passes a new one.
                __builder3.AddComponentParameter(55, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, ValueChanged)));
                __builder3.AddComponentParameter(56, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Tertiary));
                __builder3.AddComponentParameter(57, "UncheckedColor", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Default));
                // Left placement puts the switch's text, the true/false value, before the toggle.
                __builder3.AddComponentParameter(58, "LabelPlacement", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Placement>(MudBlazor.Placement.Left));
                // Only this switch is affected. The other cells ignore Disabled.
                __builder3.AddComponentParameter(59, "Disabled", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Disabled));
                __builder3.AddAttribute(60, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    // The bool is written as text, so the switch reads "True" or "False".
                    __builder4.AddContent(61, Value);
                }
                ));
                __builder3.CloseComponent();
            }
            ));
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(62, "\r\n");
        __builder.OpenComponent<MudBlazor.MudItem>(63);
        // This cell is rendered even when neither button qualifies, so an empty 1-column slot
        // keeps the row's widths fixed.
        __builder.AddComponentParameter(64, "xs", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
        __builder.AddAttribute(65, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            // Both the component flag and the static toggle on MainLayout must be true. Example:
            // HasPendingChanges = true but AppUndoButtonToggle = false falls through to the
            // Default check, so Default can still show. The static toggles are read only when this
            // fragment renders, so changing them has no effect until the row re-renders.
            if (HasPendingChanges && ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
            {
                __builder2.OpenComponent<MudBlazor.MudButton>(66);
                // The lowercase "onclick" name still binds to the button's click parameter,
                // because Blazor matches component parameter names without regard to case. The
                // wrapper calls the parent's OnUndo.
                __builder2.AddComponentParameter(67, "onclick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, OnUndo)));
                __builder2.AddComponentParameter(68, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                __builder2.AddComponentParameter(69, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Inherit));
                __builder2.AddComponentParameter(70, "Size", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                __builder2.AddAttribute(71, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // The button text is fixed and cannot be set through parameters.
                    __builder3.AddContent(72, "Undo");
                }
                ));
                __builder2.CloseComponent();
            }
            else if (IsNonDefault && ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
            {
                // Reached only when the Undo branch was skipped and both IsNonDefault and the
                // layout's default toggle are true. Otherwise the cell stays empty.
                __builder2.OpenComponent<MudBlazor.MudButton>(73);
                // Clicking raises the parent's OnDefault, and the mouse arguments are dropped.
                __builder2.AddComponentParameter(74, "onclick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, OnDefault)));
                __builder2.AddComponentParameter(75, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                __builder2.AddComponentParameter(76, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Dark));
                __builder2.AddComponentParameter(77, "Size", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Small));
                __builder2.AddAttribute(78, "ChildContent", (object)(Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // The text is fixed like the Undo label. The button differs from Undo only in
                    // its Dark colour.
                    __builder3.AddContent(79, "Default");
                }
                ));
                __builder2.CloseComponent();
            }
        }
        ));
        __builder.CloseComponent();
    }
}
