/*
 * Builds a MudBlazor settings page for per-tier bot level deltas, reached at
 * /progressivebotsystem/tierdelta and drawn inside MainLayout. It has two expansion panels, one
 * for all AI and one for Scavs only. Each panel has a header row with an enable switch, then seven
 * tier rows, each with a "below" and an "above" numeric field two-way bound to an int property of
 * this component. An edit goes through the field's ValueChanged callback into the property, and
 * the component then renders again. Each row ends in a narrow cell that reads MainLayout's static
 * toggles and pendingChanges to show an Undo button, a Default button, or nothing.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.General;

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/tierdelta")] 
public partial class TierDelta : ComponentBase
{
    /// <summary>
    /// Describes the whole page as one nested tree on each render. Each OpenComponent must be
    /// matched by a CloseComponent on the same builder. The integer first argument of every call is
    /// a sequence number that Blazor's diff uses to match frames between renders. Each number must
    /// be unique within the method and fixed to its place in the code. New elements need fresh
    /// numbers; existing numbers should not be renumbered.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // MudMainContent is the outermost frame. It is opened first and closed by the final
        // CloseComponent at the bottom of the method, so everything else is nested inside it.
        __builder.OpenComponent<MudBlazor.MudMainContent>(0);
        // Each element's body is a RenderFragment lambda with its own builder variable
        // (__builder2, __builder3 and deeper). The child component invokes the fragment with its
        // own builder. Calls inside a lambda therefore have to use that lambda's builder and not
        // an outer one, or frames would land in the wrong component's tree.
        __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudBlazor.MudContainer>(2);
            // mb-20 is a MudBlazor spacing utility class that sets the bottom margin of the
            // container holding both panels.
            __builder2.AddComponentParameter(3, "Class", "mb-20");
            __builder2.AddAttribute(4, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // Holds exactly two panels, "AI Level Deltas" and "Scav Level Deltas". They are
                // siblings inside this one MudExpansionPanels, separated only by a whitespace
                // markup frame.
                __builder3.OpenComponent<MudBlazor.MudExpansionPanels>(5);
                // With MultiExpansion set, both panels can be open at the same time. Without it,
                // opening one panel collapses the other.
                __builder3.AddComponentParameter(6, "MultiExpansion", true);
                __builder3.AddAttribute(7, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    // First panel. Its fields and switch are bound to the TierDeltaCustom...
                    // properties that have no "Scav" in their names.
                    __builder4.OpenComponent<MudBlazor.MudExpansionPanel>(8);
                    // mud-expansion-panels-borders plus margin (ma-3) and padding (pa-5) utility
                    // classes. The Scav panel further down passes the identical string, so both
                    // panels look alike.
                    __builder4.AddComponentParameter(9, "Class", "mud-expansion-panels-borders ma-3 pa-5");
                    __builder4.AddComponentParameter(10, "Text", "AI Level Deltas");
                    // Expanded is passed as a constant true, so the panel is open when the page
                    // first renders.
                    __builder4.AddComponentParameter(11, "Expanded", true);
                    __builder4.AddAttribute(12, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        // MudGrid lays items out on MudBlazor's 12-column scale. The header row is
                        // 1 + 4 + 6 + 1 = 12 columns (icon, title, switch, action cell). Each tier
                        // row is 2 + 3 + 6 + 1 = 12 (blank, label, fields, action cell). Every row
                        // therefore fills exactly one line at the xs breakpoint. Changing one xs
                        // value without rebalancing its row pushes cells onto the neighbouring
                        // line.
                        __builder5.OpenComponent<MudBlazor.MudGrid>(13);
                        __builder5.AddAttribute(14, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                            __builder6.OpenComponent<MudBlazor.MudItem>(15);
                            // One-column cell holding only the hover icon, the first of the header
                            // row's four cells.
                            __builder6.AddComponentParameter(16, "xs", 1);
                            __builder6.AddAttribute(17, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(18);
                                // justify-center centres the icon horizontally. mud-width-full
                                // makes the paper span the cell. Elevation 0 on the next line
                                // removes the paper's shadow, so it acts as a plain flex wrapper.
                                __builder7.AddComponentParameter(19, "Class", "d-flex justify-center mud-width-full ma-1");
                                __builder7.AddComponentParameter(20, "Elevation", 0);
                                __builder7.AddAttribute(21, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    // This tooltip uses the Dark colour and a TooltipContent
                                    // fragment, while the title and tier tooltips use Primary and
                                    // a plain Text string. TooltipContent lets it hold several
                                    // formatted MudText blocks.
                                    __builder8.OpenComponent<MudBlazor.MudTooltip>(22);
                                    __builder8.AddComponentParameter(23, "Color", MudBlazor.Color.Dark);
                                    __builder8.AddComponentParameter(24, "Placement", MudBlazor.Placement.Right);
                                    __builder8.AddComponentParameter(25, "Arrow", true);
                                    __builder8.AddAttribute(26, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        // No OnClick is passed to this icon button, so clicking it
                                        // runs no handler. It serves as the hover target that
                                        // opens the tooltip.
                                        __builder9.OpenComponent<MudBlazor.MudIconButton>(27);
                                        // Icon takes inline SVG path markup instead of a named
                                        // icon constant. The Scav panel's header passes the
                                        // identical string, so a change to the icon has to be made
                                        // in both places.
                                        __builder9.AddComponentParameter(28, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M1 21h22L12 2 1 21zm12-3h-2v-2h2v2zm0-4h-2v-4h2v4z\"/>");
                                        __builder9.AddComponentParameter(29, "Size", MudBlazor.Size.Small);
                                        __builder9.CloseComponent();
                                    }));
                                    // TooltipContent replaces the plain Text parameter. The
                                    // fragment renders two MudText lines with a MudSpacer between
                                    // them.
                                    __builder8.AddAttribute(30, "TooltipContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.OpenComponent<MudBlazor.MudText>(31);
                                        // Typo.button picks MudBlazor's button typography for this
                                        // tooltip text. The Scav header tooltip repeats the same
                                        // choice.
                                        __builder9.AddComponentParameter(32, "Typo", MudBlazor.Typo.button);
                                        __builder9.AddAttribute(33, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                            // AddContent with a string inserts it as text, so the
                                            // renderer HTML-encodes it. The Scav panel's first
                                            // tooltip line uses AddMarkupContent instead, which
                                            // inserts its string as markup.
                                            __builder10.AddContent(34, "Applies to all AI.");
                                        }));
                                        __builder9.CloseComponent();
                                        // Whitespace-only markup frames like this sit between
                                        // sibling elements and render as text nodes. They carry
                                        // their own sequence numbers like any other frame, so
                                        // deleting one does not require renumbering its
                                        // neighbours.
                                        __builder9.AddMarkupContent(35, "\r\n                                    ");
                                        // MudSpacer between the two tooltip lines. Inside a flex
                                        // container it grows to take the free space between them.
                                        __builder9.OpenComponent<MudBlazor.MudSpacer>(36);
                                        __builder9.CloseComponent();
                                        __builder9.AddMarkupContent(37, "\r\n                                    ");
                                        __builder9.OpenComponent<MudBlazor.MudText>(38);
                                        __builder9.AddComponentParameter(39, "Typo", MudBlazor.Typo.button);
                                        __builder9.AddAttribute(40, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                            // The hint refers to the numeric fields further down.
                                            // Those fields pass HideSpinButtons, so they show no
                                            // arrow buttons.
                                            __builder10.AddContent(41, "Hint: Hover over numeric field, shift + scroll wheel to change value.");
                                        }));
                                        __builder9.CloseComponent();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(42, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(43);
                            // Four-column title cell. Together with the 1-column icon, the
                            // 6-column switch and the 1-column action cell it makes the header
                            // row's 12 columns.
                            __builder6.AddComponentParameter(44, "xs", 4);
                            __builder6.AddAttribute(45, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(46);
                                // align-center centres the title vertically. The tier rows' field
                                // cells use align-start instead.
                                __builder7.AddComponentParameter(47, "Class", "d-flex align-center mud-width-full ma-1");
                                __builder7.AddComponentParameter(48, "Elevation", 0);
                                __builder7.AddAttribute(49, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudTooltip>(50);
                                    // A plain Text string is enough here because the tooltip is a
                                    // single sentence. Compare the TooltipContent fragment used by
                                    // the icon tooltip above.
                                    __builder8.AddComponentParameter(51, "Text", "Configure your own level deltas. These are the levels that bots can spawn while YOU are in the specific tier.");
                                    __builder8.AddComponentParameter(52, "Color", MudBlazor.Color.Primary);
                                    __builder8.AddComponentParameter(53, "Placement", MudBlazor.Placement.Right);
                                    __builder8.AddComponentParameter(54, "Arrow", true);
                                    __builder8.AddAttribute(55, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.OpenComponent<MudBlazor.MudText>(56);
                                        __builder9.AddAttribute(57, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                            // Visible title of the AI header row. Hovering it
                                            // shows the tooltip text passed just above.
                                            __builder10.AddContent(58, "Custom Level Deltas");
                                        }));
                                        __builder9.CloseComponent();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(59, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(60);
                            // Six-column cell holding the AI enable switch. It lines up with the
                            // six-column field cells of the tier rows below it.
                            __builder6.AddComponentParameter(61, "xs", 6);
                            __builder6.AddAttribute(62, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(63);
                                __builder7.AddComponentParameter(64, "Class", "d-flex align-center mud-width-full");
                                __builder7.AddComponentParameter(65, "Elevation", 0);
                                __builder7.AddAttribute(66, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    // Two-way binding written out by hand. Value pushes
                                    // TierDeltaCustomEnabled into the switch, and ValueChanged
                                    // assigns whatever the switch reports back. The callback is
                                    // created with this as receiver, so the page re-renders after
                                    // the assignment. That re-render is what applies the new
                                    // Disabled state to all fourteen AI numeric fields below.
                                    __builder8.OpenComponent<MudBlazor.MudSwitch<bool>>(67);
                                    __builder8.AddComponentParameter(68, "Color", MudBlazor.Color.Tertiary);
                                    // Tertiary colour when on, Default colour when off. These are
                                    // visual only; the bound value alone decides which fields are
                                    // disabled.
                                    __builder8.AddComponentParameter(69, "UncheckedColor", MudBlazor.Color.Default);
                                    // LabelPlacement Top puts the switch's ChildContent (the
                                    // True/False text below) above the switch itself.
                                    __builder8.AddComponentParameter(70, "LabelPlacement", MudBlazor.Placement.Top);
                                    __builder8.AddComponentParameter(71, "Value", TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(72, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, __value => TierDeltaCustomEnabled = __value));
                                    __builder8.AddAttribute(73, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        // Passing a bool to AddContent renders its ToString()
                                        // result, so the switch label reads "True" or "False" and
                                        // follows TierDeltaCustomEnabled on each render.
                                        __builder9.AddContent(74, TierDeltaCustomEnabled);
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(75, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(76);
                            // One-column action cell for the AI header row. The tier rows end in
                            // cells with the same pattern.
                            __builder6.AddComponentParameter(77, "xs", 1);
                            __builder6.AddAttribute(78, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                // The cell shows at most one button. If Undo is switched on
                                // app-wide and this row's key is pending, it draws Undo and
                                // returns. The return leaves only this ChildContent lambda, not
                                // BuildRenderTree, so rendering continues with the next grid item.
                                // Only when no Undo was drawn does the Default test below run.
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The pendingChanges key is the property name as a
                                    // string. It must match the name that its setter records, or
                                    // Undo never appears for this row.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomEnabled"))
                                    {
                                        // The Undo branch uses sequence numbers starting at 79,
                                        // and the Default branch uses numbers from 86. When a row
                                        // switches from one button to the other, the diff sees a
                                        // different frame and replaces the button instead of
                                        // patching its parameters.
                                        __builder7.OpenComponent<MudBlazor.MudButton>(79);
                                        // Blazor matches component parameter names without regard
                                        // to case, so "onclick" binds MudButton's OnClick. The
                                        // callback has this as receiver, so the page renders again
                                        // after UndoTierDeltaCustomEnabled runs and re-checks
                                        // pendingChanges for this row.
                                        __builder7.AddComponentParameter(80, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomEnabled));
                                        __builder7.AddComponentParameter(81, "Variant", MudBlazor.Variant.Filled);
                                        // Color.Inherit for Undo against Color.Dark for Default
                                        // keeps the two buttons visually distinct in the same
                                        // cell.
                                        __builder7.AddComponentParameter(82, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(83, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(84, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(85, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        // CloseComponent runs before return, so the button frame
                                        // is closed. Returning with the MudButton still open would
                                        // leave this fragment's frames unbalanced.
                                        return;
                                    }
                                }

                                // The switch row's Default button appears only while the switch is
                                // on. With AppDefaultButtonToggle set and TierDeltaCustomEnabled
                                // false, the cell stays empty. Reaching this test also means no
                                // Undo was drawn: either Undo is off app-wide or this row's key is
                                // not in pendingChanges.
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle && TierDeltaCustomEnabled)
                                {
                                    // Default button for the switch row. It is bound to
                                    // DefaultTierDeltaCustomEnabled through the same
                                    // case-insensitive "onclick" parameter and the same
                                    // receiver-based re-render as Undo.
                                    __builder7.OpenComponent<MudBlazor.MudButton>(86);
                                    __builder7.AddComponentParameter(87, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomEnabled));
                                    __builder7.AddComponentParameter(88, "Variant", MudBlazor.Variant.Filled);
                                    __builder7.AddComponentParameter(89, "Color", MudBlazor.Color.Dark);
                                    __builder7.AddComponentParameter(90, "Size", MudBlazor.Size.Small);
                                    __builder7.AddAttribute(91, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.AddContent(92, "Default");
                                    }));
                                    __builder7.CloseComponent();
                                }
                            }));
                            __builder6.CloseComponent();
                            // The doubled line break marks the start of the Tier 1 row. Like the
                            // other markup frames it is only whitespace.
                            __builder6.AddMarkupContent(93, "\r\n\r\n                    ");
                            // Empty two-column item with no ChildContent, indenting the tier
                            // label. Without it, the 3 + 6 + 1 cells would fill only 10 columns,
                            // and the next row's first cell would start on this line.
                            __builder6.OpenComponent<MudBlazor.MudItem>(94);
                            __builder6.AddComponentParameter(95, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(96, "\r\n                    ");
                            // Three-column label cell. The label text is the tooltip's
                            // ChildContent, so hovering the label shows the level band for the
                            // tier.
                            __builder6.OpenComponent<MudBlazor.MudItem>(97);
                            __builder6.AddComponentParameter(98, "xs", 3);
                            __builder6.AddAttribute(99, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(100);
                                // The seven AI tier tooltips give the bands 1-10, 11-20, 21-30,
                                // 31-40, 41-50, 51-60 and 61-79. These strings are the only place
                                // on the page that ties a tier to a level band; nothing here
                                // checks them against any value.
                                __builder7.AddComponentParameter(101, "Text", "While your PMC is level 1-10, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(102, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(103, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(104, "Arrow", true);
                                __builder7.AddAttribute(105, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(106);
                                    __builder8.AddAttribute(107, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(108, "Tier 1 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(109, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(110);
                            // Six-column cell holding the tier's two numeric fields. It sits under
                            // the header's switch cell.
                            __builder6.AddComponentParameter(111, "xs", 6);
                            __builder6.AddAttribute(112, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(113);
                                __builder7.AddComponentParameter(114, "Class", "d-flex align-start mud-width-full");
                                // The -20px top margin pulls the fields up toward the label line.
                                // align-start in the class list pins them to the top of the paper.
                                __builder7.AddComponentParameter(115, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(116, "Elevation", 0);
                                __builder7.AddAttribute(117, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    // "Levels Below You" for Tier 1, bound to
                                    // TierDeltaCustomTier1Min. Its ValueChanged assigns the
                                    // property and re-renders the page, which is also how this
                                    // row's action cell learns that the value no longer matches
                                    // its default.
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(118);
                                    __builder8.AddComponentParameter(119, "Margin", MudBlazor.Margin.Dense);
                                    // HideSpinButtons removes the arrow buttons. The header
                                    // tooltip's hint offers shift + scroll wheel as the way to
                                    // step the value.
                                    __builder8.AddComponentParameter(120, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(121, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(122, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(123, "Min", 0);
                                    // Every AI field, below and above, gets the same 0 to 79
                                    // limits. 79 is also the top of the Tier 7 band named in the
                                    // tooltips.
                                    __builder8.AddComponentParameter(124, "Max", 79);
                                    // When the AI switch is off, this field still shows its value
                                    // but cannot be edited. Nothing here resets the bound property
                                    // when it is disabled.
                                    __builder8.AddComponentParameter(125, "Disabled", !TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(126, "Value", TierDeltaCustomTier1Min);
                                    __builder8.AddComponentParameter(127, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier1Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(128, "\r\n                            ");
                                    // MudSpacer between the two fields. In the flex paper it
                                    // pushes "below" to the left edge and "above" to the right.
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(129);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(130, "\r\n                            ");
                                    // "Levels Above You" for Tier 1, bound to
                                    // TierDeltaCustomTier1Max. Unlike the Scav rows, its lower
                                    // limit is a fixed 0 and does not depend on the "below" field.
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(131);
                                    __builder8.AddComponentParameter(132, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(133, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(134, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(135, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(136, "Min", 0);
                                    __builder8.AddComponentParameter(137, "Max", 79);
                                    __builder8.AddComponentParameter(138, "Disabled", !TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(139, "Value", TierDeltaCustomTier1Max);
                                    // This callback assigns TierDeltaCustomTier1Max, the second of
                                    // the two keys that the Tier 1 action cell checks in
                                    // pendingChanges.
                                    __builder8.AddComponentParameter(140, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier1Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(141, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(142);
                            // Action cell for AI Tier 1, one column wide. It follows the header
                            // cell's Undo-then-Default pattern but compares two values instead of
                            // one.
                            __builder6.AddComponentParameter(143, "xs", 1);
                            __builder6.AddAttribute(144, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // One pending key is enough: either the Min or the Max key.
                                    // Editing only "Levels Above You" still shows Undo. A single
                                    // handler, UndoTierDeltaCustomTier1, is bound for the whole
                                    // pair.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier1Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier1Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(145);
                                        __builder7.AddComponentParameter(146, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomTier1));
                                        __builder7.AddComponentParameter(147, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(148, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(149, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(150, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(151, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        // As in the header cell, this return ends only this cell's
                                        // fragment. The Default test that follows is skipped for
                                        // this render.
                                        return;
                                    }
                                }

                                // The Default button is driven purely by value comparison; unlike
                                // the switch row, it does not look at TierDeltaCustomEnabled. A
                                // disabled row can therefore still offer Default.
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for AI Tier 1 are Min 10 and Max 5, and a
                                    // mismatch in either shows the button. Worked: 10 and 5 gives
                                    // false || false, so no button. 10 and 6 gives 6 != 5, so
                                    // Default shows. If DefaultTierDeltaCustomTier1 assigns
                                    // anything other than 10 and 5, the button stays visible after
                                    // the click.
                                    if (TierDeltaCustomTier1Min != 10 || TierDeltaCustomTier1Max != 5)
                                    {
                                        // Default button for AI Tier 1, with sequence numbers from
                                        // 152 onward, separate from the Undo branch's 145 to 151.
                                        __builder7.OpenComponent<MudBlazor.MudButton>(152);
                                        __builder7.AddComponentParameter(153, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomTier1));
                                        __builder7.AddComponentParameter(154, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(155, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(156, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(157, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(158, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(159, "\r\n\r\n                    ");
                            // Blank two-column indent opening the Tier 2 row. It repeats the
                            // structure of the Tier 1 row exactly.
                            __builder6.OpenComponent<MudBlazor.MudItem>(160);
                            __builder6.AddComponentParameter(161, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(162, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(163);
                            __builder6.AddComponentParameter(164, "xs", 3);
                            __builder6.AddAttribute(165, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(166);
                                // The Tier 2 tooltip names the 11-20 band. The label text and
                                // tooltip are the only differences from Tier 1 until the bound
                                // properties.
                                __builder7.AddComponentParameter(167, "Text", "While your PMC is level 11-20, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(168, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(169, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(170, "Arrow", true);
                                __builder7.AddAttribute(171, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(172);
                                    __builder8.AddAttribute(173, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(174, "Tier 2 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(175, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(176);
                            __builder6.AddComponentParameter(177, "xs", 6);
                            __builder6.AddAttribute(178, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(179);
                                __builder7.AddComponentParameter(180, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(181, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(182, "Elevation", 0);
                                __builder7.AddAttribute(183, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(184);
                                    __builder8.AddComponentParameter(185, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(186, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(187, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(188, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(189, "Min", 0);
                                    __builder8.AddComponentParameter(190, "Max", 79);
                                    __builder8.AddComponentParameter(191, "Disabled", !TierDeltaCustomEnabled);
                                    // "Below" for Tier 2 is bound to TierDeltaCustomTier2Min, with
                                    // the same 0 to 79 limits and the same Disabled rule as Tier
                                    // 1.
                                    __builder8.AddComponentParameter(192, "Value", TierDeltaCustomTier2Min);
                                    __builder8.AddComponentParameter(193, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier2Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(194, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(195);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(196, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(197);
                                    __builder8.AddComponentParameter(198, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(199, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(200, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(201, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(202, "Min", 0);
                                    __builder8.AddComponentParameter(203, "Max", 79);
                                    __builder8.AddComponentParameter(204, "Disabled", !TierDeltaCustomEnabled);
                                    // "Above" for Tier 2 is bound to TierDeltaCustomTier2Max. Its
                                    // lower limit is a fixed 0, so this AI row cannot hold
                                    // negative values.
                                    __builder8.AddComponentParameter(205, "Value", TierDeltaCustomTier2Max);
                                    __builder8.AddComponentParameter(206, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier2Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(207, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(208);
                            __builder6.AddComponentParameter(209, "xs", 1);
                            __builder6.AddAttribute(210, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys checked for Tier 2 are the two property names
                                    // TierDeltaCustomTier2Min and TierDeltaCustomTier2Max. A typo
                                    // in either string would silently hide Undo for that field.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier2Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier2Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(211);
                                        __builder7.AddComponentParameter(212, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomTier2));
                                        __builder7.AddComponentParameter(213, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(214, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(215, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(216, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(217, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // Tier 2 uses the same default literals as Tier 1, Min 10 and
                                    // Max 5. Worked: 12 and 5 gives 12 != 10, so Default shows.
                                    if (TierDeltaCustomTier2Min != 10 || TierDeltaCustomTier2Max != 5)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(218);
                                        __builder7.AddComponentParameter(219, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomTier2));
                                        __builder7.AddComponentParameter(220, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(221, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(222, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(223, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(224, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(225, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(226);
                            __builder6.AddComponentParameter(227, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(228, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(229);
                            __builder6.AddComponentParameter(230, "xs", 3);
                            __builder6.AddAttribute(231, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(232);
                                // The Tier 3 tooltip names the 21-30 band.
                                __builder7.AddComponentParameter(233, "Text", "While your PMC is level 21-30, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(234, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(235, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(236, "Arrow", true);
                                __builder7.AddAttribute(237, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(238);
                                    __builder8.AddAttribute(239, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(240, "Tier 3 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(241, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(242);
                            __builder6.AddComponentParameter(243, "xs", 6);
                            __builder6.AddAttribute(244, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(245);
                                __builder7.AddComponentParameter(246, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(247, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(248, "Elevation", 0);
                                __builder7.AddAttribute(249, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(250);
                                    __builder8.AddComponentParameter(251, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(252, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(253, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(254, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(255, "Min", 0);
                                    __builder8.AddComponentParameter(256, "Max", 79);
                                    __builder8.AddComponentParameter(257, "Disabled", !TierDeltaCustomEnabled);
                                    // "Below" for Tier 3 is bound to TierDeltaCustomTier3Min. Its
                                    // ValueChanged re-renders the page, which re-runs the default
                                    // comparison in this row's action cell.
                                    __builder8.AddComponentParameter(258, "Value", TierDeltaCustomTier3Min);
                                    __builder8.AddComponentParameter(259, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier3Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(260, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(261);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(262, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(263);
                                    __builder8.AddComponentParameter(264, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(265, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(266, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(267, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(268, "Min", 0);
                                    __builder8.AddComponentParameter(269, "Max", 79);
                                    __builder8.AddComponentParameter(270, "Disabled", !TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(271, "Value", TierDeltaCustomTier3Max);
                                    __builder8.AddComponentParameter(272, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier3Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(273, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(274);
                            __builder6.AddComponentParameter(275, "xs", 1);
                            __builder6.AddAttribute(276, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The Undo keys for Tier 3 are TierDeltaCustomTier3Min and
                                    // TierDeltaCustomTier3Max. UndoTierDeltaCustomTier3 is the one
                                    // handler bound for both.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier3Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier3Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(277);
                                        __builder7.AddComponentParameter(278, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomTier3));
                                        __builder7.AddComponentParameter(279, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(280, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(281, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(282, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(283, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for AI Tier 3 are Min 15 and Max 7. Worked: 15
                                    // and 8 gives 8 != 7, so Default shows. 15 and 7 leaves the
                                    // cell empty unless Undo applies.
                                    if (TierDeltaCustomTier3Min != 15 || TierDeltaCustomTier3Max != 7)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(284);
                                        __builder7.AddComponentParameter(285, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomTier3));
                                        __builder7.AddComponentParameter(286, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(287, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(288, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(289, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(290, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(291, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(292);
                            __builder6.AddComponentParameter(293, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(294, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(295);
                            __builder6.AddComponentParameter(296, "xs", 3);
                            __builder6.AddAttribute(297, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(298);
                                // The Tier 4 tooltip names the 31-40 band.
                                __builder7.AddComponentParameter(299, "Text", "While your PMC is level 31-40, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(300, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(301, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(302, "Arrow", true);
                                __builder7.AddAttribute(303, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(304);
                                    __builder8.AddAttribute(305, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(306, "Tier 4 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(307, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(308);
                            __builder6.AddComponentParameter(309, "xs", 6);
                            __builder6.AddAttribute(310, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(311);
                                __builder7.AddComponentParameter(312, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(313, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(314, "Elevation", 0);
                                __builder7.AddAttribute(315, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(316);
                                    __builder8.AddComponentParameter(317, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(318, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(319, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(320, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(321, "Min", 0);
                                    __builder8.AddComponentParameter(322, "Max", 79);
                                    // All fourteen AI numeric fields pass !TierDeltaCustomEnabled
                                    // as Disabled. Turning the AI switch off locks every tier row
                                    // at once but leaves the Scav rows untouched.
                                    __builder8.AddComponentParameter(323, "Disabled", !TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(324, "Value", TierDeltaCustomTier4Min);
                                    __builder8.AddComponentParameter(325, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier4Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(326, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(327);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(328, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(329);
                                    __builder8.AddComponentParameter(330, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(331, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(332, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(333, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(334, "Min", 0);
                                    __builder8.AddComponentParameter(335, "Max", 79);
                                    __builder8.AddComponentParameter(336, "Disabled", !TierDeltaCustomEnabled);
                                    // "Above" for Tier 4 is bound to TierDeltaCustomTier4Max, with
                                    // limits 0 to 79.
                                    __builder8.AddComponentParameter(337, "Value", TierDeltaCustomTier4Max);
                                    __builder8.AddComponentParameter(338, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier4Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(339, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(340);
                            __builder6.AddComponentParameter(341, "xs", 1);
                            __builder6.AddAttribute(342, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Tier 4 are TierDeltaCustomTier4Min and
                                    // TierDeltaCustomTier4Max. If either is pending, the row shows
                                    // Undo and no Default.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier4Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier4Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(343);
                                        __builder7.AddComponentParameter(344, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomTier4));
                                        __builder7.AddComponentParameter(345, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(346, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(347, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(348, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(349, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for AI Tier 4 are Min 20 and Max 10. Worked: 25
                                    // and 10 gives 25 != 20, so Default shows. 20 and 10 gives no
                                    // button.
                                    if (TierDeltaCustomTier4Min != 20 || TierDeltaCustomTier4Max != 10)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(350);
                                        __builder7.AddComponentParameter(351, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomTier4));
                                        __builder7.AddComponentParameter(352, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(353, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(354, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(355, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(356, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(357, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(358);
                            __builder6.AddComponentParameter(359, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(360, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(361);
                            __builder6.AddComponentParameter(362, "xs", 3);
                            __builder6.AddAttribute(363, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(364);
                                // The Tier 5 tooltip names the 41-50 band.
                                __builder7.AddComponentParameter(365, "Text", "While your PMC is level 41-50, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(366, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(367, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(368, "Arrow", true);
                                __builder7.AddAttribute(369, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(370);
                                    __builder8.AddAttribute(371, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(372, "Tier 5 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(373, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(374);
                            __builder6.AddComponentParameter(375, "xs", 6);
                            __builder6.AddAttribute(376, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(377);
                                __builder7.AddComponentParameter(378, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(379, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(380, "Elevation", 0);
                                __builder7.AddAttribute(381, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(382);
                                    __builder8.AddComponentParameter(383, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(384, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(385, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(386, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(387, "Min", 0);
                                    __builder8.AddComponentParameter(388, "Max", 79);
                                    __builder8.AddComponentParameter(389, "Disabled", !TierDeltaCustomEnabled);
                                    // "Below" for Tier 5 is bound to TierDeltaCustomTier5Min. The
                                    // limits are again 0 to 79 and do not grow per tier as the
                                    // Scav limits do.
                                    __builder8.AddComponentParameter(390, "Value", TierDeltaCustomTier5Min);
                                    __builder8.AddComponentParameter(391, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier5Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(392, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(393);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(394, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(395);
                                    __builder8.AddComponentParameter(396, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(397, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(398, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(399, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(400, "Min", 0);
                                    __builder8.AddComponentParameter(401, "Max", 79);
                                    __builder8.AddComponentParameter(402, "Disabled", !TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(403, "Value", TierDeltaCustomTier5Max);
                                    __builder8.AddComponentParameter(404, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier5Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(405, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(406);
                            __builder6.AddComponentParameter(407, "xs", 1);
                            __builder6.AddAttribute(408, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Tier 5 are TierDeltaCustomTier5Min and
                                    // TierDeltaCustomTier5Max, handled together by
                                    // UndoTierDeltaCustomTier5.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier5Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier5Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(409);
                                        __builder7.AddComponentParameter(410, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomTier5));
                                        __builder7.AddComponentParameter(411, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(412, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(413, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(414, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(415, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for AI Tier 5 are Min 30 and Max 15. Worked: 30
                                    // and 14 gives 14 != 15, so Default shows.
                                    if (TierDeltaCustomTier5Min != 30 || TierDeltaCustomTier5Max != 15)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(416);
                                        __builder7.AddComponentParameter(417, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomTier5));
                                        __builder7.AddComponentParameter(418, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(419, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(420, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(421, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(422, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(423, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(424);
                            __builder6.AddComponentParameter(425, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(426, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(427);
                            __builder6.AddComponentParameter(428, "xs", 3);
                            __builder6.AddAttribute(429, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(430);
                                // The Tier 6 tooltip names the 51-60 band.
                                __builder7.AddComponentParameter(431, "Text", "While your PMC is level 51-60, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(432, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(433, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(434, "Arrow", true);
                                __builder7.AddAttribute(435, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(436);
                                    __builder8.AddAttribute(437, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(438, "Tier 6 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(439, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(440);
                            __builder6.AddComponentParameter(441, "xs", 6);
                            __builder6.AddAttribute(442, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(443);
                                __builder7.AddComponentParameter(444, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(445, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(446, "Elevation", 0);
                                __builder7.AddAttribute(447, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(448);
                                    __builder8.AddComponentParameter(449, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(450, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(451, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(452, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(453, "Min", 0);
                                    __builder8.AddComponentParameter(454, "Max", 79);
                                    __builder8.AddComponentParameter(455, "Disabled", !TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(456, "Value", TierDeltaCustomTier6Min);
                                    __builder8.AddComponentParameter(457, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier6Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(458, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(459);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(460, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(461);
                                    __builder8.AddComponentParameter(462, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(463, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(464, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(465, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(466, "Min", 0);
                                    __builder8.AddComponentParameter(467, "Max", 79);
                                    __builder8.AddComponentParameter(468, "Disabled", !TierDeltaCustomEnabled);
                                    // "Above" for Tier 6 is bound to TierDeltaCustomTier6Max. Its
                                    // callback is the last of the two that feed this row's action
                                    // cell.
                                    __builder8.AddComponentParameter(469, "Value", TierDeltaCustomTier6Max);
                                    __builder8.AddComponentParameter(470, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier6Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(471, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(472);
                            __builder6.AddComponentParameter(473, "xs", 1);
                            __builder6.AddAttribute(474, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Tier 6 are TierDeltaCustomTier6Min and
                                    // TierDeltaCustomTier6Max.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier6Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier6Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(475);
                                        __builder7.AddComponentParameter(476, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomTier6));
                                        __builder7.AddComponentParameter(477, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(478, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(479, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(480, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(481, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for AI Tier 6 are Min 40 and Max 20. Worked: 40
                                    // and 20 gives no button. 35 and 20 gives 35 != 40, so Default
                                    // shows.
                                    if (TierDeltaCustomTier6Min != 40 || TierDeltaCustomTier6Max != 20)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(482);
                                        __builder7.AddComponentParameter(483, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomTier6));
                                        __builder7.AddComponentParameter(484, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(485, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(486, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(487, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(488, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(489, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(490);
                            __builder6.AddComponentParameter(491, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(492, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(493);
                            __builder6.AddComponentParameter(494, "xs", 3);
                            __builder6.AddAttribute(495, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(496);
                                // The Tier 7 tooltip covers 61-79, a wider band than the ten-level
                                // bands of Tiers 1 to 6. Its upper end equals the 79 limit on the
                                // fields.
                                __builder7.AddComponentParameter(497, "Text", "While your PMC is level 61-79, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(498, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(499, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(500, "Arrow", true);
                                __builder7.AddAttribute(501, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(502);
                                    __builder8.AddAttribute(503, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(504, "Tier 7 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(505, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(506);
                            __builder6.AddComponentParameter(507, "xs", 6);
                            __builder6.AddAttribute(508, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(509);
                                __builder7.AddComponentParameter(510, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(511, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(512, "Elevation", 0);
                                __builder7.AddAttribute(513, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(514);
                                    __builder8.AddComponentParameter(515, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(516, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(517, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(518, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(519, "Min", 0);
                                    __builder8.AddComponentParameter(520, "Max", 79);
                                    __builder8.AddComponentParameter(521, "Disabled", !TierDeltaCustomEnabled);
                                    // "Below" for Tier 7 is bound to TierDeltaCustomTier7Min, the
                                    // last of the seven AI "below" fields.
                                    __builder8.AddComponentParameter(522, "Value", TierDeltaCustomTier7Min);
                                    __builder8.AddComponentParameter(523, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier7Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(524, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(525);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(526, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(527);
                                    __builder8.AddComponentParameter(528, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(529, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(530, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(531, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(532, "Min", 0);
                                    __builder8.AddComponentParameter(533, "Max", 79);
                                    __builder8.AddComponentParameter(534, "Disabled", !TierDeltaCustomEnabled);
                                    __builder8.AddComponentParameter(535, "Value", TierDeltaCustomTier7Max);
                                    __builder8.AddComponentParameter(536, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomTier7Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(537, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(538);
                            __builder6.AddComponentParameter(539, "xs", 1);
                            __builder6.AddAttribute(540, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Tier 7 are TierDeltaCustomTier7Min and
                                    // TierDeltaCustomTier7Max. These are the last AI keys this
                                    // page checks.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier7Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomTier7Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(541);
                                        __builder7.AddComponentParameter(542, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomTier7));
                                        __builder7.AddComponentParameter(543, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(544, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(545, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(546, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(547, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for AI Tier 7 are Min 50 and Max 20; Max
                                    // repeats Tier 6's value. Worked: 50 and 25 gives 25 != 20, so
                                    // Default shows.
                                    if (TierDeltaCustomTier7Min != 50 || TierDeltaCustomTier7Max != 20)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(548);
                                        __builder7.AddComponentParameter(549, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomTier7));
                                        __builder7.AddComponentParameter(550, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(551, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(552, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(553, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(554, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            // Closes the Tier 7 action cell, the last item in the AI grid.
                            __builder6.CloseComponent();
                        }));
                        // Closes the AI MudGrid. Its items form eight rows: one header row and
                        // seven tier rows.
                        __builder5.CloseComponent();
                    }));
                    // Closes the AI panel. The next frame is the whitespace between the two
                    // panels.
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(555, "\r\n            ");
                    // Second panel, for Scavs. Its switch and fields bind only to the
                    // TierDeltaCustomScav... properties, so it is independent of the AI switch.
                    __builder4.OpenComponent<MudBlazor.MudExpansionPanel>(556);
                    __builder4.AddComponentParameter(557, "Class", "mud-expansion-panels-borders ma-3 pa-5");
                    __builder4.AddComponentParameter(558, "Text", "Scav Level Deltas");
                    // Expanded true, so this panel also starts open. MultiExpansion lets it stay
                    // open alongside the AI panel.
                    __builder4.AddComponentParameter(559, "Expanded", true);
                    __builder4.AddAttribute(560, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        // The Scav grid repeats the AI layout: a 1 + 4 + 6 + 1 header row and
                        // seven 2 + 3 + 6 + 1 tier rows.
                        __builder5.OpenComponent<MudBlazor.MudGrid>(561);
                        __builder5.AddAttribute(562, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                            __builder6.OpenComponent<MudBlazor.MudItem>(563);
                            __builder6.AddComponentParameter(564, "xs", 1);
                            __builder6.AddAttribute(565, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(566);
                                __builder7.AddComponentParameter(567, "Class", "d-flex justify-center mud-width-full ma-1");
                                __builder7.AddComponentParameter(568, "Elevation", 0);
                                __builder7.AddAttribute(569, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    // Same Dark, right-placed tooltip as the AI header, wrapping
                                    // the same icon button.
                                    __builder8.OpenComponent<MudBlazor.MudTooltip>(570);
                                    __builder8.AddComponentParameter(571, "Color", MudBlazor.Color.Dark);
                                    __builder8.AddComponentParameter(572, "Placement", MudBlazor.Placement.Right);
                                    __builder8.AddComponentParameter(573, "Arrow", true);
                                    __builder8.AddAttribute(574, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.OpenComponent<MudBlazor.MudIconButton>(575);
                                        // Identical SVG path string to the AI header's icon. Edit
                                        // both together.
                                        __builder9.AddComponentParameter(576, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M1 21h22L12 2 1 21zm12-3h-2v-2h2v2zm0-4h-2v-4h2v4z\"/>");
                                        __builder9.AddComponentParameter(577, "Size", MudBlazor.Size.Small);
                                        __builder9.CloseComponent();
                                    }));
                                    // The TooltipContent has the same two-line layout as the AI
                                    // header. Only the first line's text and the way it is
                                    // inserted differ.
                                    __builder8.AddAttribute(578, "TooltipContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.OpenComponent<MudBlazor.MudText>(579);
                                        __builder9.AddComponentParameter(580, "Typo", MudBlazor.Typo.button);
                                        __builder9.AddAttribute(581, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                            // AddMarkupContent inserts this string as markup
                                            // rather than encoded text, so the browser interprets
                                            // any markup characters in it. The AI header's first
                                            // line uses AddContent instead.
                                            __builder10.AddMarkupContent(582, "Applies to all Scavs. Overrides above level deltas for Scavs ONLY. Useful if you want Scavs to always be levels & tiers below you.");
                                        }));
                                        __builder9.CloseComponent();
                                        __builder9.AddMarkupContent(583, "\r\n                                    ");
                                        __builder9.OpenComponent<MudBlazor.MudSpacer>(584);
                                        __builder9.CloseComponent();
                                        __builder9.AddMarkupContent(585, "\r\n                                    ");
                                        __builder9.OpenComponent<MudBlazor.MudText>(586);
                                        __builder9.AddComponentParameter(587, "Typo", MudBlazor.Typo.button);
                                        __builder9.AddAttribute(588, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                            // Same hint text as in the AI panel's tooltip,
                                            // inserted with AddContent.
                                            __builder10.AddContent(589, "Hint: Hover over numeric field, shift + scroll wheel to change value.");
                                        }));
                                        __builder9.CloseComponent();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(590, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(591);
                            __builder6.AddComponentParameter(592, "xs", 4);
                            __builder6.AddAttribute(593, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(594);
                                __builder7.AddComponentParameter(595, "Class", "d-flex align-center mud-width-full ma-1");
                                __builder7.AddComponentParameter(596, "Elevation", 0);
                                __builder7.AddAttribute(597, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudTooltip>(598);
                                    // The Scav title tooltip, a plain Text string like the AI
                                    // title's.
                                    __builder8.AddComponentParameter(599, "Text", "Configure your own level deltas specifically for Scavs. These are the levels that Scavs can spawn while YOU are in the specific tier.");
                                    __builder8.AddComponentParameter(600, "Color", MudBlazor.Color.Primary);
                                    __builder8.AddComponentParameter(601, "Placement", MudBlazor.Placement.Right);
                                    __builder8.AddComponentParameter(602, "Arrow", true);
                                    __builder8.AddAttribute(603, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.OpenComponent<MudBlazor.MudText>(604);
                                        __builder9.AddAttribute(605, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                            __builder10.AddContent(606, "Custom Scav Level Deltas");
                                        }));
                                        __builder9.CloseComponent();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(607, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(608);
                            __builder6.AddComponentParameter(609, "xs", 6);
                            __builder6.AddAttribute(610, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(611);
                                __builder7.AddComponentParameter(612, "Class", "d-flex align-center mud-width-full");
                                __builder7.AddComponentParameter(613, "Elevation", 0);
                                __builder7.AddAttribute(614, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    // The Scav enable switch. Its Value and ValueChanged pair
                                    // binds TierDeltaCustomScavEnabled. The re-render after a
                                    // change updates the Disabled state of the fourteen Scav
                                    // fields below, and of those fields only.
                                    __builder8.OpenComponent<MudBlazor.MudSwitch<bool>>(615);
                                    __builder8.AddComponentParameter(616, "Color", MudBlazor.Color.Tertiary);
                                    __builder8.AddComponentParameter(617, "UncheckedColor", MudBlazor.Color.Default);
                                    __builder8.AddComponentParameter(618, "LabelPlacement", MudBlazor.Placement.Top);
                                    __builder8.AddComponentParameter(619, "Value", TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(620, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, __value => TierDeltaCustomScavEnabled = __value));
                                    __builder8.AddAttribute(621, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        // Shows "True" or "False" from TierDeltaCustomScavEnabled,
                                        // as the AI switch's label does for its own property.
                                        __builder9.AddContent(622, TierDeltaCustomScavEnabled);
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(623, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(624);
                            // Action cell for the Scav switch row. Its structure matches the AI
                            // header's, with its own key and handlers.
                            __builder6.AddComponentParameter(625, "xs", 1);
                            __builder6.AddAttribute(626, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The Undo key for the Scav toggle is its own property
                                    // name, kept separate from the AI toggle's key.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavEnabled"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(627);
                                        __builder7.AddComponentParameter(628, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavEnabled));
                                        __builder7.AddComponentParameter(629, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(630, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(631, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(632, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(633, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                // As with the AI switch, Default appears only while the Scav
                                // switch is on and no Undo was drawn.
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle && TierDeltaCustomScavEnabled)
                                {
                                    // Default button for the Scav switch, bound to
                                    // DefaultTierDeltaCustomScavEnabled. Its sequence numbers
                                    // start at 634.
                                    __builder7.OpenComponent<MudBlazor.MudButton>(634);
                                    __builder7.AddComponentParameter(635, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavEnabled));
                                    __builder7.AddComponentParameter(636, "Variant", MudBlazor.Variant.Filled);
                                    __builder7.AddComponentParameter(637, "Color", MudBlazor.Color.Dark);
                                    __builder7.AddComponentParameter(638, "Size", MudBlazor.Size.Small);
                                    __builder7.AddAttribute(639, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.AddContent(640, "Default");
                                    }));
                                    __builder7.CloseComponent();
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(641, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(642);
                            // Blank two-column indent opening Scav Tier 1.
                            __builder6.AddComponentParameter(643, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(644, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(645);
                            __builder6.AddComponentParameter(646, "xs", 3);
                            __builder6.AddAttribute(647, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(648);
                                // The Scav tier labels and tooltips use the same text as the AI
                                // rows. The bound properties, limits and default literals are what
                                // differ.
                                __builder7.AddComponentParameter(649, "Text", "While your PMC is level 1-10, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(650, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(651, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(652, "Arrow", true);
                                __builder7.AddAttribute(653, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(654);
                                    __builder8.AddAttribute(655, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(656, "Tier 1 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(657, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(658);
                            __builder6.AddComponentParameter(659, "xs", 6);
                            __builder6.AddAttribute(660, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(661);
                                __builder7.AddComponentParameter(662, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(663, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(664, "Elevation", 0);
                                __builder7.AddAttribute(665, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(666);
                                    __builder8.AddComponentParameter(667, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(668, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(669, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(670, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(671, "Min", 0);
                                    // The Scav "below" limit grows with the tier: 10, 20, 30, 40,
                                    // 50 and 60, then 79 for Tier 7. Each limit equals the highest
                                    // level in that row's tooltip band.
                                    __builder8.AddComponentParameter(672, "Max", 10);
                                    // All fourteen Scav fields pass !TierDeltaCustomScavEnabled as
                                    // Disabled, so the AI switch has no effect on them.
                                    __builder8.AddComponentParameter(673, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(674, "Value", TierDeltaCustomScavTier1Min);
                                    __builder8.AddComponentParameter(675, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier1Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(676, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(677);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(678, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(679);
                                    __builder8.AddComponentParameter(680, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(681, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(682, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(683, "Variant", MudBlazor.Variant.Filled);
                                    // Scav Tier 1 is the only Scav row whose "above" field has a
                                    // fixed lower limit of 0. Tiers 2 to 7 use the negated "below"
                                    // value instead.
                                    __builder8.AddComponentParameter(684, "Min", 0);
                                    __builder8.AddComponentParameter(685, "Max", 79);
                                    __builder8.AddComponentParameter(686, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(687, "Value", TierDeltaCustomScavTier1Max);
                                    __builder8.AddComponentParameter(688, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier1Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(689, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(690);
                            __builder6.AddComponentParameter(691, "xs", 1);
                            __builder6.AddAttribute(692, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Scav Tier 1 are TierDeltaCustomScavTier1Min and
                                    // TierDeltaCustomScavTier1Max, kept apart from the AI Tier 1
                                    // keys.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier1Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier1Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(693);
                                        __builder7.AddComponentParameter(694, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavTier1));
                                        __builder7.AddComponentParameter(695, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(696, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(697, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(698, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(699, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for Scav Tier 1 are Min 10 and Max 0. Both sit
                                    // on a limit of their fields: 10 is the "below" maximum and 0
                                    // is the "above" minimum. Worked: 9 and 0 gives 9 != 10, so
                                    // Default shows.
                                    if (TierDeltaCustomScavTier1Min != 10 || TierDeltaCustomScavTier1Max != 0)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(700);
                                        __builder7.AddComponentParameter(701, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavTier1));
                                        __builder7.AddComponentParameter(702, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(703, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(704, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(705, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(706, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(707, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(708);
                            __builder6.AddComponentParameter(709, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(710, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(711);
                            __builder6.AddComponentParameter(712, "xs", 3);
                            __builder6.AddAttribute(713, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(714);
                                __builder7.AddComponentParameter(715, "Text", "While your PMC is level 11-20, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(716, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(717, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(718, "Arrow", true);
                                __builder7.AddAttribute(719, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(720);
                                    __builder8.AddAttribute(721, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(722, "Tier 2 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(723, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(724);
                            __builder6.AddComponentParameter(725, "xs", 6);
                            __builder6.AddAttribute(726, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(727);
                                __builder7.AddComponentParameter(728, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(729, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(730, "Elevation", 0);
                                __builder7.AddAttribute(731, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(732);
                                    __builder8.AddComponentParameter(733, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(734, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(735, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(736, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(737, "Min", 0);
                                    // The Scav Tier 2 "below" limit is 20, the top of the 11-20
                                    // band.
                                    __builder8.AddComponentParameter(738, "Max", 20);
                                    __builder8.AddComponentParameter(739, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(740, "Value", TierDeltaCustomScavTier2Min);
                                    __builder8.AddComponentParameter(741, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier2Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(742, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(743);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(744, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(745);
                                    __builder8.AddComponentParameter(746, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(747, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(748, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(749, "Variant", MudBlazor.Variant.Filled);
                                    // The lower limit of "Levels Above You" is the negated "below"
                                    // value, read at render time. Worked: below 10 gives a limit
                                    // of -10, exactly this row's default Max. Below 4 gives -4.
                                    // The "below" field's ValueChanged re-renders the page, so the
                                    // new limit reaches this field on that render.
                                    __builder8.AddComponentParameter(750, "Min", -TierDeltaCustomScavTier2Min);
                                    __builder8.AddComponentParameter(751, "Max", 79);
                                    __builder8.AddComponentParameter(752, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(753, "Value", TierDeltaCustomScavTier2Max);
                                    __builder8.AddComponentParameter(754, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier2Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(755, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(756);
                            __builder6.AddComponentParameter(757, "xs", 1);
                            __builder6.AddAttribute(758, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Scav Tier 2 are TierDeltaCustomScavTier2Min and
                                    // TierDeltaCustomScavTier2Max.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier2Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier2Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(759);
                                        __builder7.AddComponentParameter(760, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavTier2));
                                        __builder7.AddComponentParameter(761, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(762, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(763, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(764, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(765, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for Scav Tier 2 are Min 10 and Max -10. Worked:
                                    // 10 and -10 gives no button. 10 and -5 gives -5 != -10, so
                                    // Default shows.
                                    if (TierDeltaCustomScavTier2Min != 10 || TierDeltaCustomScavTier2Max != -10)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(766);
                                        __builder7.AddComponentParameter(767, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavTier2));
                                        __builder7.AddComponentParameter(768, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(769, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(770, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(771, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(772, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(773, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(774);
                            __builder6.AddComponentParameter(775, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(776, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(777);
                            __builder6.AddComponentParameter(778, "xs", 3);
                            __builder6.AddAttribute(779, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(780);
                                __builder7.AddComponentParameter(781, "Text", "While your PMC is level 21-30, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(782, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(783, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(784, "Arrow", true);
                                __builder7.AddAttribute(785, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(786);
                                    __builder8.AddAttribute(787, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(788, "Tier 3 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(789, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(790);
                            __builder6.AddComponentParameter(791, "xs", 6);
                            __builder6.AddAttribute(792, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(793);
                                __builder7.AddComponentParameter(794, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(795, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(796, "Elevation", 0);
                                __builder7.AddAttribute(797, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(798);
                                    __builder8.AddComponentParameter(799, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(800, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(801, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(802, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(803, "Min", 0);
                                    // The Scav Tier 3 "below" limit is 30, the top of the 21-30
                                    // band.
                                    __builder8.AddComponentParameter(804, "Max", 30);
                                    __builder8.AddComponentParameter(805, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(806, "Value", TierDeltaCustomScavTier3Min);
                                    __builder8.AddComponentParameter(807, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier3Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(808, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(809);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(810, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(811);
                                    __builder8.AddComponentParameter(812, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(813, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(814, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(815, "Variant", MudBlazor.Variant.Filled);
                                    // The "above" lower limit is -TierDeltaCustomScavTier3Min.
                                    // Worked with the defaults: Min 15 gives a limit of -15, and
                                    // the default Max of -10 lies inside -15 to 79.
                                    __builder8.AddComponentParameter(816, "Min", -TierDeltaCustomScavTier3Min);
                                    __builder8.AddComponentParameter(817, "Max", 79);
                                    __builder8.AddComponentParameter(818, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(819, "Value", TierDeltaCustomScavTier3Max);
                                    __builder8.AddComponentParameter(820, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier3Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(821, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(822);
                            __builder6.AddComponentParameter(823, "xs", 1);
                            __builder6.AddAttribute(824, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Scav Tier 3 are TierDeltaCustomScavTier3Min and
                                    // TierDeltaCustomScavTier3Max, both served by
                                    // UndoTierDeltaCustomScavTier3.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier3Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier3Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(825);
                                        __builder7.AddComponentParameter(826, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavTier3));
                                        __builder7.AddComponentParameter(827, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(828, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(829, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(830, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(831, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for Scav Tier 3 are Min 15 and Max -10. Scav
                                    // Max stays at -10 from Tier 2 through Tier 7; only Min
                                    // changes. Worked: 20 and -10 gives 20 != 15, so Default
                                    // shows.
                                    if (TierDeltaCustomScavTier3Min != 15 || TierDeltaCustomScavTier3Max != -10)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(832);
                                        __builder7.AddComponentParameter(833, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavTier3));
                                        __builder7.AddComponentParameter(834, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(835, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(836, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(837, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(838, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(839, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(840);
                            __builder6.AddComponentParameter(841, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(842, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(843);
                            __builder6.AddComponentParameter(844, "xs", 3);
                            __builder6.AddAttribute(845, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(846);
                                __builder7.AddComponentParameter(847, "Text", "While your PMC is level 31-40, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(848, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(849, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(850, "Arrow", true);
                                __builder7.AddAttribute(851, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(852);
                                    __builder8.AddAttribute(853, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(854, "Tier 4 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(855, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(856);
                            __builder6.AddComponentParameter(857, "xs", 6);
                            __builder6.AddAttribute(858, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(859);
                                __builder7.AddComponentParameter(860, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(861, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(862, "Elevation", 0);
                                __builder7.AddAttribute(863, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(864);
                                    __builder8.AddComponentParameter(865, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(866, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(867, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(868, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(869, "Min", 0);
                                    // The Scav Tier 4 "below" limit is 40, the top of the 31-40
                                    // band.
                                    __builder8.AddComponentParameter(870, "Max", 40);
                                    __builder8.AddComponentParameter(871, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(872, "Value", TierDeltaCustomScavTier4Min);
                                    __builder8.AddComponentParameter(873, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier4Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(874, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(875);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(876, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(877);
                                    __builder8.AddComponentParameter(878, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(879, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(880, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(881, "Variant", MudBlazor.Variant.Filled);
                                    // With the default Min of 20 the "above" limit is -20. With
                                    // Min 0 it becomes 0, and then no negative "above" value is
                                    // accepted in this row.
                                    __builder8.AddComponentParameter(882, "Min", -TierDeltaCustomScavTier4Min);
                                    __builder8.AddComponentParameter(883, "Max", 79);
                                    __builder8.AddComponentParameter(884, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(885, "Value", TierDeltaCustomScavTier4Max);
                                    __builder8.AddComponentParameter(886, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier4Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(887, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(888);
                            __builder6.AddComponentParameter(889, "xs", 1);
                            __builder6.AddAttribute(890, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Scav Tier 4 are TierDeltaCustomScavTier4Min and
                                    // TierDeltaCustomScavTier4Max.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier4Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier4Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(891);
                                        __builder7.AddComponentParameter(892, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavTier4));
                                        __builder7.AddComponentParameter(893, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(894, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(895, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(896, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(897, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for Scav Tier 4 are Min 20 and Max -10. Worked:
                                    // 20 and -12 gives -12 != -10, so Default shows.
                                    if (TierDeltaCustomScavTier4Min != 20 || TierDeltaCustomScavTier4Max != -10)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(898);
                                        __builder7.AddComponentParameter(899, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavTier4));
                                        __builder7.AddComponentParameter(900, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(901, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(902, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(903, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(904, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(905, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(906);
                            __builder6.AddComponentParameter(907, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(908, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(909);
                            __builder6.AddComponentParameter(910, "xs", 3);
                            __builder6.AddAttribute(911, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(912);
                                __builder7.AddComponentParameter(913, "Text", "While your PMC is level 41-50, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(914, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(915, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(916, "Arrow", true);
                                __builder7.AddAttribute(917, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(918);
                                    __builder8.AddAttribute(919, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(920, "Tier 5 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(921, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(922);
                            __builder6.AddComponentParameter(923, "xs", 6);
                            __builder6.AddAttribute(924, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(925);
                                __builder7.AddComponentParameter(926, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(927, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(928, "Elevation", 0);
                                __builder7.AddAttribute(929, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(930);
                                    __builder8.AddComponentParameter(931, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(932, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(933, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(934, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(935, "Min", 0);
                                    // The Scav Tier 5 "below" limit is 50, the top of the 41-50
                                    // band.
                                    __builder8.AddComponentParameter(936, "Max", 50);
                                    __builder8.AddComponentParameter(937, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(938, "Value", TierDeltaCustomScavTier5Min);
                                    __builder8.AddComponentParameter(939, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier5Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(940, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(941);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(942, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(943);
                                    __builder8.AddComponentParameter(944, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(945, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(946, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(947, "Variant", MudBlazor.Variant.Filled);
                                    // The "above" lower limit is -TierDeltaCustomScavTier5Min. The
                                    // default Min of 30 gives -30.
                                    __builder8.AddComponentParameter(948, "Min", -TierDeltaCustomScavTier5Min);
                                    __builder8.AddComponentParameter(949, "Max", 79);
                                    __builder8.AddComponentParameter(950, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(951, "Value", TierDeltaCustomScavTier5Max);
                                    __builder8.AddComponentParameter(952, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier5Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(953, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(954);
                            __builder6.AddComponentParameter(955, "xs", 1);
                            __builder6.AddAttribute(956, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Scav Tier 5 are TierDeltaCustomScavTier5Min and
                                    // TierDeltaCustomScavTier5Max.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier5Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier5Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(957);
                                        __builder7.AddComponentParameter(958, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavTier5));
                                        __builder7.AddComponentParameter(959, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(960, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(961, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(962, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(963, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for Scav Tier 5 are Min 30 and Max -10. Worked:
                                    // 30 and -10 gives no button. 31 and -10 gives Default.
                                    if (TierDeltaCustomScavTier5Min != 30 || TierDeltaCustomScavTier5Max != -10)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(964);
                                        __builder7.AddComponentParameter(965, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavTier5));
                                        __builder7.AddComponentParameter(966, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(967, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(968, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(969, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(970, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(971, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(972);
                            __builder6.AddComponentParameter(973, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(974, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(975);
                            __builder6.AddComponentParameter(976, "xs", 3);
                            __builder6.AddAttribute(977, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(978);
                                __builder7.AddComponentParameter(979, "Text", "While your PMC is level 51-60, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(980, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(981, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(982, "Arrow", true);
                                __builder7.AddAttribute(983, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(984);
                                    __builder8.AddAttribute(985, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(986, "Tier 6 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(987, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(988);
                            __builder6.AddComponentParameter(989, "xs", 6);
                            __builder6.AddAttribute(990, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(991);
                                __builder7.AddComponentParameter(992, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(993, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(994, "Elevation", 0);
                                __builder7.AddAttribute(995, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(996);
                                    __builder8.AddComponentParameter(997, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(998, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(999, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(1000, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(1001, "Min", 0);
                                    // The Scav Tier 6 "below" limit is 60, the top of the 51-60
                                    // band.
                                    __builder8.AddComponentParameter(1002, "Max", 60);
                                    __builder8.AddComponentParameter(1003, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(1004, "Value", TierDeltaCustomScavTier6Min);
                                    __builder8.AddComponentParameter(1005, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier6Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(1006, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(1007);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(1008, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(1009);
                                    __builder8.AddComponentParameter(1010, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(1011, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(1012, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(1013, "Variant", MudBlazor.Variant.Filled);
                                    // With the default Min of 40 the "above" limit is -40, which
                                    // leaves the default Max of -10 well inside the range.
                                    __builder8.AddComponentParameter(1014, "Min", -TierDeltaCustomScavTier6Min);
                                    __builder8.AddComponentParameter(1015, "Max", 79);
                                    __builder8.AddComponentParameter(1016, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(1017, "Value", TierDeltaCustomScavTier6Max);
                                    __builder8.AddComponentParameter(1018, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier6Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(1019, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(1020);
                            __builder6.AddComponentParameter(1021, "xs", 1);
                            __builder6.AddAttribute(1022, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Scav Tier 6 are TierDeltaCustomScavTier6Min and
                                    // TierDeltaCustomScavTier6Max.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier6Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier6Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(1023);
                                        __builder7.AddComponentParameter(1024, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavTier6));
                                        __builder7.AddComponentParameter(1025, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(1026, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(1027, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(1028, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(1029, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for Scav Tier 6 are Min 40 and Max -10. Worked:
                                    // 40 and 0 gives 0 != -10, so Default shows.
                                    if (TierDeltaCustomScavTier6Min != 40 || TierDeltaCustomScavTier6Max != -10)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(1030);
                                        __builder7.AddComponentParameter(1031, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavTier6));
                                        __builder7.AddComponentParameter(1032, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(1033, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(1034, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(1035, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(1036, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(1037, "\r\n\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(1038);
                            __builder6.AddComponentParameter(1039, "xs", 2);
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(1040, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(1041);
                            __builder6.AddComponentParameter(1042, "xs", 3);
                            __builder6.AddAttribute(1043, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudTooltip>(1044);
                                __builder7.AddComponentParameter(1045, "Text", "While your PMC is level 61-79, AI will spawn within the levels you configure here.");
                                __builder7.AddComponentParameter(1046, "Color", MudBlazor.Color.Primary);
                                __builder7.AddComponentParameter(1047, "Placement", MudBlazor.Placement.Right);
                                __builder7.AddComponentParameter(1048, "Arrow", true);
                                __builder7.AddAttribute(1049, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudText>(1050);
                                    __builder8.AddAttribute(1051, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(1052, "Tier 7 Deltas");
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(1053, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(1054);
                            __builder6.AddComponentParameter(1055, "xs", 6);
                            __builder6.AddAttribute(1056, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudBlazor.MudPaper>(1057);
                                __builder7.AddComponentParameter(1058, "Class", "d-flex align-start mud-width-full");
                                __builder7.AddComponentParameter(1059, "Style", "margin-top: -20px;");
                                __builder7.AddComponentParameter(1060, "Elevation", 0);
                                __builder7.AddAttribute(1061, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(1062);
                                    __builder8.AddComponentParameter(1063, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(1064, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(1065, "Label", "Levels Below You");
                                    __builder8.AddComponentParameter(1066, "Variant", MudBlazor.Variant.Filled);
                                    __builder8.AddComponentParameter(1067, "Min", 0);
                                    // Scav Tier 7 breaks the step of ten. Its "below" limit is 79,
                                    // matching the 61-79 band and the AI fields' limit.
                                    __builder8.AddComponentParameter(1068, "Max", 79);
                                    __builder8.AddComponentParameter(1069, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(1070, "Value", TierDeltaCustomScavTier7Min);
                                    __builder8.AddComponentParameter(1071, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier7Min = __value));
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(1072, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudSpacer>(1073);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(1074, "\r\n                            ");
                                    __builder8.OpenComponent<MudBlazor.MudNumericField<int>>(1075);
                                    __builder8.AddComponentParameter(1076, "Margin", MudBlazor.Margin.Dense);
                                    __builder8.AddComponentParameter(1077, "HideSpinButtons", true);
                                    __builder8.AddComponentParameter(1078, "Label", "Levels Above You");
                                    __builder8.AddComponentParameter(1079, "Variant", MudBlazor.Variant.Filled);
                                    // With the default Min of 50 the "above" limit is -50. The
                                    // full "below" range of 0 to 79 lets this limit reach -79.
                                    __builder8.AddComponentParameter(1080, "Min", -TierDeltaCustomScavTier7Min);
                                    __builder8.AddComponentParameter(1081, "Max", 79);
                                    __builder8.AddComponentParameter(1082, "Disabled", !TierDeltaCustomScavEnabled);
                                    __builder8.AddComponentParameter(1083, "Value", TierDeltaCustomScavTier7Max);
                                    __builder8.AddComponentParameter(1084, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, __value => TierDeltaCustomScavTier7Max = __value));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(1085, "\r\n                    ");
                            __builder6.OpenComponent<MudBlazor.MudItem>(1086);
                            __builder6.AddComponentParameter(1087, "xs", 1);
                            __builder6.AddAttribute(1088, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppUndoButtonToggle)
                                {
                                    // The keys for Scav Tier 7 are TierDeltaCustomScavTier7Min and
                                    // TierDeltaCustomScavTier7Max. These are the last keys this
                                    // page checks in pendingChanges.
                                    if (ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier7Min") || ProgressiveBotSystem.Web.Shared.MainLayout.pendingChanges.Contains("TierDeltaCustomScavTier7Max"))
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(1089);
                                        __builder7.AddComponentParameter(1090, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, UndoTierDeltaCustomScavTier7));
                                        __builder7.AddComponentParameter(1091, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(1092, "Color", MudBlazor.Color.Inherit);
                                        __builder7.AddComponentParameter(1093, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(1094, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(1095, "Undo");
                                        }));
                                        __builder7.CloseComponent();
                                        return;
                                    }
                                }

                                if (ProgressiveBotSystem.Web.Shared.MainLayout.AppDefaultButtonToggle)
                                {
                                    // The defaults for Scav Tier 7 are Min 50 and Max -10. Worked:
                                    // 50 and -10 gives no button. 60 and -10 gives 60 != 50, so
                                    // Default shows.
                                    if (TierDeltaCustomScavTier7Min != 50 || TierDeltaCustomScavTier7Max != -10)
                                    {
                                        __builder7.OpenComponent<MudBlazor.MudButton>(1096);
                                        __builder7.AddComponentParameter(1097, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DefaultTierDeltaCustomScavTier7));
                                        __builder7.AddComponentParameter(1098, "Variant", MudBlazor.Variant.Filled);
                                        __builder7.AddComponentParameter(1099, "Color", MudBlazor.Color.Dark);
                                        __builder7.AddComponentParameter(1100, "Size", MudBlazor.Size.Small);
                                        __builder7.AddAttribute(1101, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                            __builder8.AddContent(1102, "Default");
                                        }));
                                        __builder7.CloseComponent();
                                    }
                                }
                            }));
                            // Closes the Scav Tier 7 action cell, the last grid item on the page.
                            __builder6.CloseComponent();
                        }));
                        // Closes the Scav MudGrid, which has the same eight rows as the AI grid.
                        __builder5.CloseComponent();
                    }));
                    // Closes the Scav panel, the second and last child of MudExpansionPanels.
                    __builder4.CloseComponent();
                }));
                // Closes MudExpansionPanels. Both panels are now inside it.
                __builder3.CloseComponent();
            }));
            // Closes the MudContainer that carries the mb-20 class.
            __builder2.CloseComponent();
        }));
        // Closes MudMainContent, the first frame opened in this method. This leaves the top-level
        // builder with every OpenComponent matched.
        __builder.CloseComponent();
    }
}
