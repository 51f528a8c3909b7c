/*
 * Builds a fixed side-navigation menu from MudBlazor components: a link to the root section, then
 * three groups titled General Config, Bot Specific Config and Presets, where Presets holds one
 * link plus seven sub-groups, Tier 1 to Tier 7, each with four links. All of it comes from the
 * single BuildRenderTree override. That method reads no fields, parameters or services and has no
 * conditions or loops, so every render yields the same frames. Children reach each MudBlazor
 * component as RenderFragment delegates, which run when that component renders its own content,
 * not when they are added.
 */
using Microsoft.AspNetCore.Components;

namespace ProgressiveBotSystem.Web.Shared;

/// <summary>
/// Sets MainLayout as the layout for this component type. Blazor's RouteView reads this attribute
/// from the component it routes to, so it takes effect only where NavMenu is the routed page, not
/// where NavMenu is placed inside another component. The class derives from ComponentBase and
/// overrides only BuildRenderTree, so it has no parameters and no lifecycle logic of its own.
/// </summary>
[Layout(typeof(MainLayout))]
public class NavMenu : ComponentBase
{
    /// <summary>
    /// Writes the whole menu as render frames. Each Open or Add call takes a sequence number that
    /// Blazor's diff uses to pair frames between one render and the next. Here the numbers are
    /// literals from 0 to 277 that increase in source order, and they should stay that way. A new
    /// item needs its own fresh numbers; computed or reused numbers keep the diff from pairing
    /// frames correctly. The numbers only need to be unique and ordered, not contiguous.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // Opens the outer MudNavMenu; everything up to the matching CloseComponent at the end of
        // the method is its parameters and content. Parameters, including ChildContent, must
        // directly follow OpenComponent, because RenderTreeBuilder rejects attribute frames that
        // come after child frames. That is why Rounded, Margin and Class come first and
        // ChildContent last.
        __builder.OpenComponent<MudBlazor.MudNavMenu>(0);
        // RuntimeHelpers.TypeCheck<bool> just returns its argument. Its role is to give the value
        // the parameter's declared type before it is boxed to object, so a literal of the wrong
        // type fails to build instead of failing when MudBlazor assigns the parameter at render
        // time.
        __builder.AddComponentParameter(1, "Rounded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
        // Margin.Dense selects MudBlazor's compact spacing for the nav items. It is an enum value,
        // not a string, so it goes through TypeCheck as well.
        __builder.AddComponentParameter(2, "Margin", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Margin>(MudBlazor.Margin.Dense));
        // Class is a plain string merged into the menu's CSS classes; pa-2 is MudBlazor's spacing
        // utility for padding of two spacing units on all four sides. Because it is a string, it
        // needs no TypeCheck.
        __builder.AddComponentParameter(3, "Class", (object)"pa-2");
        // ChildContent is set with AddAttribute and a RenderFragment lambda. The lambda receives a
        // separate builder, __builder2, and runs only when MudNavMenu renders its body. Frames
        // written there belong to that child component's output, which is why each nesting level
        // has its own builder name.
        __builder.AddAttribute(4, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder2) => {
            // First item, a link to the root section. Href begins with a slash, so NavLink
            // resolves it from the host root, not relative to the current page's path; under a
            // non-root base href, that base path is not prepended.
            __builder2.OpenComponent<MudBlazor.MudNavLink>(5);
            __builder2.AddComponentParameter(6, "Href", (object)"/progressivebotsystem");
            // NavLinkMatch.All makes the link active only when the whole current URL matches its
            // href. For example, at /progressivebotsystem/botsettings the Main link is not
            // highlighted. With NavLinkMatch.Prefix it would be, since /progressivebotsystem is a
            // prefix of every other href in this menu.
            __builder2.AddComponentParameter(7, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
            __builder2.AddAttribute(8, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder3) => {
                // AddContent writes the label as a text frame, which is HTML-encoded when
                // rendered, so any characters in it show exactly as typed.
                __builder3.AddContent(9, "Main");
            }));
            // Closes the Main link. Each OpenComponent needs exactly one matching CloseComponent
            // on the same builder; a missing or extra close would nest later frames under the
            // wrong parent or leave the builder unbalanced.
            __builder2.CloseComponent();
            // Inserts the whitespace text between sibling items as a markup frame. It renders only
            // as whitespace between this link and the next group, but it takes a sequence number
            // of its own. So each link with its separator spans six numbers: open, Href, Match,
            // ChildContent, label and separator, as with 5 to 10 here.
            __builder2.AddMarkupContent(10, "\r\n    ");
            // General Config group, a collapsible MudNavGroup. Its Title is the header text, and
            // its ChildContent holds four links.
            __builder2.OpenComponent<MudBlazor.MudNavGroup>(11);
            __builder2.AddComponentParameter(12, "Title", (object)"General Config");
            // Expanded true opens this group on first display. Only a value is passed, with no
            // ExpandedChanged handler, so NavMenu itself does not track whether the user later
            // collapses it.
            __builder2.AddComponentParameter(13, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            // Group children are written through __builder3, one level deeper than the menu's own
            // children. The four links differ only in their Href and label.
            __builder2.AddAttribute(14, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder3) => {
                __builder3.OpenComponent<MudBlazor.MudNavLink>(15);
                // Link to bot settings. Like every link in this menu it uses NavLinkMatch.All, so
                // it is active only on this exact path, not on any deeper one.
                __builder3.AddComponentParameter(16, "Href", (object)"/progressivebotsystem/botsettings");
                __builder3.AddComponentParameter(17, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(18, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(19, "Bot Settings");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(20, "\r\n        ");
                __builder3.OpenComponent<MudBlazor.MudNavLink>(21);
                __builder3.AddComponentParameter(22, "Href", (object)"/progressivebotsystem/modcompatibility");
                __builder3.AddComponentParameter(23, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(24, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    // This label is written with AddMarkupContent, not AddContent, so the string
                    // goes into the page as raw HTML. The bare & followed by a space shows as an
                    // ampersand, but any text placed here is parsed as markup, so a < or an entity
                    // sequence would be interpreted, not shown literally. Use AddContent for
                    // labels that should appear exactly as typed.
                    __builder4.AddMarkupContent(25, "Mod Import & Compatibility");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(26, "\r\n        ");
                __builder3.OpenComponent<MudBlazor.MudNavLink>(27);
                // Blacklisting link, following the same pattern as the others: numbers 27 to 31,
                // with its separator at 32.
                __builder3.AddComponentParameter(28, "Href", (object)"/progressivebotsystem/blacklisting");
                __builder3.AddComponentParameter(29, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(30, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(31, "Blacklisting");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(32, "\r\n        ");
                __builder3.OpenComponent<MudBlazor.MudNavLink>(33);
                // Tier Level Deltas link, the last in this group. No whitespace separator follows
                // it, because separators only go between siblings.
                __builder3.AddComponentParameter(34, "Href", (object)"/progressivebotsystem/tierdelta");
                __builder3.AddComponentParameter(35, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(36, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(37, "Tier Level Deltas");
                }));
                __builder3.CloseComponent();
            }));
            // Closes General Config. The numbering resumes at 38 for the separator before the next
            // group.
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(38, "\r\n    ");
            // Bot Specific Config group, also expanded at start. Its five links each point to one
            // path under /progressivebotsystem, one per bot category label.
            __builder2.OpenComponent<MudBlazor.MudNavGroup>(39);
            __builder2.AddComponentParameter(40, "Title", (object)"Bot Specific Config");
            __builder2.AddComponentParameter(41, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            // Child content for the five bot-category links, which use sequence numbers 43 to 71.
            __builder2.AddAttribute(42, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder3) => {
                __builder3.OpenComponent<MudBlazor.MudNavLink>(43);
                // PMCs link, first of the bot categories: numbers 43 to 47, with its separator at
                // 48.
                __builder3.AddComponentParameter(44, "Href", (object)"/progressivebotsystem/pmc");
                __builder3.AddComponentParameter(45, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(46, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(47, "PMCs");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(48, "\r\n        ");
                __builder3.OpenComponent<MudBlazor.MudNavLink>(49);
                __builder3.AddComponentParameter(50, "Href", (object)"/progressivebotsystem/scav");
                __builder3.AddComponentParameter(51, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(52, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(53, "Scavs");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(54, "\r\n        ");
                __builder3.OpenComponent<MudBlazor.MudNavLink>(55);
                // Bosses link. Only the Href string ties it to a page, so a mistyped path is not
                // caught until the link is followed.
                __builder3.AddComponentParameter(56, "Href", (object)"/progressivebotsystem/boss");
                __builder3.AddComponentParameter(57, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(58, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(59, "Bosses");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(60, "\r\n        ");
                __builder3.OpenComponent<MudBlazor.MudNavLink>(61);
                // Followers link, at numbers 61 to 65.
                __builder3.AddComponentParameter(62, "Href", (object)"/progressivebotsystem/follower");
                __builder3.AddComponentParameter(63, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(64, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(65, "Followers");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(66, "\r\n        ");
                __builder3.OpenComponent<MudBlazor.MudNavLink>(67);
                // Special link, the last child of this group, so no separator follows it.
                __builder3.AddComponentParameter(68, "Href", (object)"/progressivebotsystem/special");
                __builder3.AddComponentParameter(69, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(70, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(71, "Special");
                }));
                __builder3.CloseComponent();
            }));
            // Closes Bot Specific Config; 72 is the separator before Presets.
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(72, "\r\n    ");
            // Presets group. Unlike the other two groups, it nests further MudNavGroup components,
            // giving a three-level tree: Presets, then Tier 1 to Tier 7, then four links per tier.
            __builder2.OpenComponent<MudBlazor.MudNavGroup>(73);
            __builder2.AddComponentParameter(74, "Title", (object)"Presets");
            // Expanded true opens only the Presets level. Each tier sub-group below sets its own
            // Expanded to false, so on first display the tier titles are visible but their links
            // are hidden.
            __builder2.AddComponentParameter(75, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder2.AddAttribute(76, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder3) => {
                __builder3.OpenComponent<MudBlazor.MudNavLink>(77);
                // Preset General link. With NavLinkMatch.All it is highlighted only at
                // /progressivebotsystem/presets itself. Tier pages such as
                // /progressivebotsystem/presets/tier1/ammo do not highlight it, even though their
                // paths start with it.
                __builder3.AddComponentParameter(78, "Href", (object)"/progressivebotsystem/presets");
                __builder3.AddComponentParameter(79, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                __builder3.AddAttribute(80, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.AddContent(81, "Preset General");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(82, "\r\n        ");
                // Tier 1 sub-group. Each tier group takes 28 sequence numbers: 4 for open, Title,
                // Expanded and ChildContent; 23 for four links at six each, less the missing
                // trailing separator; and 1 for the separator after the group. Tier 1 opens at 83,
                // so tier n opens at 83 + 28 × (n − 1), and Tier 7 opens at 83 + 168 = 251.
                __builder3.OpenComponent<MudBlazor.MudNavGroup>(83);
                __builder3.AddComponentParameter(84, "Title", (object)"Tier 1");
                // Expanded false keeps this tier collapsed until the user opens it.
                __builder3.AddComponentParameter(85, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                // Tier children go through __builder4. Their labels, one level deeper still, go
                // through __builder5.
                __builder3.AddAttribute(86, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(87);
                    // Tier 1 links share the path /progressivebotsystem/presets/tier1/ and end in
                    // ammo, appearance, chances and equipment. Every tier repeats these four
                    // endings with its own tierN segment.
                    __builder4.AddComponentParameter(88, "Href", (object)"/progressivebotsystem/presets/tier1/ammo");
                    __builder4.AddComponentParameter(89, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(90, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(91, "Ammo");
                    }));
                    __builder4.CloseComponent();
                    // Separator between tier links. The longer whitespace only reflects deeper
                    // nesting and adds nothing beyond a whitespace text node.
                    __builder4.AddMarkupContent(92, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(93);
                    __builder4.AddComponentParameter(94, "Href", (object)"/progressivebotsystem/presets/tier1/appearance");
                    __builder4.AddComponentParameter(95, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(96, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(97, "Appearance");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(98, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(99);
                    // Chances link for Tier 1. The label Chances is repeated in every tier, and
                    // only the Href tells the tiers apart.
                    __builder4.AddComponentParameter(100, "Href", (object)"/progressivebotsystem/presets/tier1/chances");
                    __builder4.AddComponentParameter(101, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(102, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(103, "Chances");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(104, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(105);
                    __builder4.AddComponentParameter(106, "Href", (object)"/progressivebotsystem/presets/tier1/equipment");
                    __builder4.AddComponentParameter(107, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(108, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(109, "Equipment");
                    }));
                    // Closes the Equipment link, the last of the four in Tier 1.
                    __builder4.CloseComponent();
                }));
                // Closes Tier 1. The separator at 110 follows, and Tier 2 starts at 111, which is
                // 83 + 28.
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(110, "\r\n        ");
                // Tier 2 group, numbers 111 to 138. It is built exactly like Tier 1 apart from its
                // Title and the tier2 segment in each Href. A change to one tier's set of links
                // has to be repeated in all seven to keep them alike.
                __builder3.OpenComponent<MudBlazor.MudNavGroup>(111);
                __builder3.AddComponentParameter(112, "Title", (object)"Tier 2");
                __builder3.AddComponentParameter(113, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddAttribute(114, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(115);
                    __builder4.AddComponentParameter(116, "Href", (object)"/progressivebotsystem/presets/tier2/ammo");
                    __builder4.AddComponentParameter(117, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(118, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(119, "Ammo");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(120, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(121);
                    __builder4.AddComponentParameter(122, "Href", (object)"/progressivebotsystem/presets/tier2/appearance");
                    __builder4.AddComponentParameter(123, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(124, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(125, "Appearance");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(126, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(127);
                    __builder4.AddComponentParameter(128, "Href", (object)"/progressivebotsystem/presets/tier2/chances");
                    __builder4.AddComponentParameter(129, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(130, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(131, "Chances");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(132, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(133);
                    __builder4.AddComponentParameter(134, "Href", (object)"/progressivebotsystem/presets/tier2/equipment");
                    __builder4.AddComponentParameter(135, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(136, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(137, "Equipment");
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(138, "\r\n        ");
                // Tier 3 group, opening at 139 = 83 + 28 × 2. Its links point under
                // /progressivebotsystem/presets/tier3/.
                __builder3.OpenComponent<MudBlazor.MudNavGroup>(139);
                __builder3.AddComponentParameter(140, "Title", (object)"Tier 3");
                __builder3.AddComponentParameter(141, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddAttribute(142, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(143);
                    __builder4.AddComponentParameter(144, "Href", (object)"/progressivebotsystem/presets/tier3/ammo");
                    __builder4.AddComponentParameter(145, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(146, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(147, "Ammo");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(148, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(149);
                    __builder4.AddComponentParameter(150, "Href", (object)"/progressivebotsystem/presets/tier3/appearance");
                    __builder4.AddComponentParameter(151, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(152, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(153, "Appearance");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(154, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(155);
                    __builder4.AddComponentParameter(156, "Href", (object)"/progressivebotsystem/presets/tier3/chances");
                    __builder4.AddComponentParameter(157, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(158, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(159, "Chances");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(160, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(161);
                    __builder4.AddComponentParameter(162, "Href", (object)"/progressivebotsystem/presets/tier3/equipment");
                    __builder4.AddComponentParameter(163, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(164, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(165, "Equipment");
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(166, "\r\n        ");
                // Tier 4 group, opening at 167 = 83 + 28 × 3 and collapsed at start like the other
                // tiers.
                __builder3.OpenComponent<MudBlazor.MudNavGroup>(167);
                __builder3.AddComponentParameter(168, "Title", (object)"Tier 4");
                __builder3.AddComponentParameter(169, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddAttribute(170, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(171);
                    __builder4.AddComponentParameter(172, "Href", (object)"/progressivebotsystem/presets/tier4/ammo");
                    __builder4.AddComponentParameter(173, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(174, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(175, "Ammo");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(176, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(177);
                    __builder4.AddComponentParameter(178, "Href", (object)"/progressivebotsystem/presets/tier4/appearance");
                    __builder4.AddComponentParameter(179, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(180, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(181, "Appearance");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(182, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(183);
                    __builder4.AddComponentParameter(184, "Href", (object)"/progressivebotsystem/presets/tier4/chances");
                    __builder4.AddComponentParameter(185, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(186, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(187, "Chances");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(188, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(189);
                    __builder4.AddComponentParameter(190, "Href", (object)"/progressivebotsystem/presets/tier4/equipment");
                    __builder4.AddComponentParameter(191, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(192, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(193, "Equipment");
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(194, "\r\n        ");
                // Tier 5 group, opening at 195 = 83 + 28 × 4. Its links point under
                // /progressivebotsystem/presets/tier5/.
                __builder3.OpenComponent<MudBlazor.MudNavGroup>(195);
                __builder3.AddComponentParameter(196, "Title", (object)"Tier 5");
                __builder3.AddComponentParameter(197, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddAttribute(198, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(199);
                    __builder4.AddComponentParameter(200, "Href", (object)"/progressivebotsystem/presets/tier5/ammo");
                    __builder4.AddComponentParameter(201, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(202, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(203, "Ammo");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(204, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(205);
                    __builder4.AddComponentParameter(206, "Href", (object)"/progressivebotsystem/presets/tier5/appearance");
                    __builder4.AddComponentParameter(207, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(208, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(209, "Appearance");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(210, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(211);
                    __builder4.AddComponentParameter(212, "Href", (object)"/progressivebotsystem/presets/tier5/chances");
                    __builder4.AddComponentParameter(213, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(214, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(215, "Chances");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(216, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(217);
                    __builder4.AddComponentParameter(218, "Href", (object)"/progressivebotsystem/presets/tier5/equipment");
                    __builder4.AddComponentParameter(219, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(220, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(221, "Equipment");
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(222, "\r\n        ");
                // Tier 6 group, opening at 223 = 83 + 28 × 5.
                __builder3.OpenComponent<MudBlazor.MudNavGroup>(223);
                __builder3.AddComponentParameter(224, "Title", (object)"Tier 6");
                __builder3.AddComponentParameter(225, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddAttribute(226, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(227);
                    __builder4.AddComponentParameter(228, "Href", (object)"/progressivebotsystem/presets/tier6/ammo");
                    __builder4.AddComponentParameter(229, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(230, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(231, "Ammo");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(232, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(233);
                    __builder4.AddComponentParameter(234, "Href", (object)"/progressivebotsystem/presets/tier6/appearance");
                    __builder4.AddComponentParameter(235, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(236, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(237, "Appearance");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(238, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(239);
                    __builder4.AddComponentParameter(240, "Href", (object)"/progressivebotsystem/presets/tier6/chances");
                    __builder4.AddComponentParameter(241, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(242, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(243, "Chances");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(244, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(245);
                    __builder4.AddComponentParameter(246, "Href", (object)"/progressivebotsystem/presets/tier6/equipment");
                    __builder4.AddComponentParameter(247, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(248, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(249, "Equipment");
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(250, "\r\n        ");
                // Tier 7 group, opening at 251 = 83 + 28 × 6, and the last child of Presets. Its
                // final label uses 277, the highest number in the method, so an item added after
                // it should take numbers from 278 upward.
                __builder3.OpenComponent<MudBlazor.MudNavGroup>(251);
                __builder3.AddComponentParameter(252, "Title", (object)"Tier 7");
                __builder3.AddComponentParameter(253, "Expanded", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddAttribute(254, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder4) => {
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(255);
                    __builder4.AddComponentParameter(256, "Href", (object)"/progressivebotsystem/presets/tier7/ammo");
                    __builder4.AddComponentParameter(257, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(258, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(259, "Ammo");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(260, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(261);
                    __builder4.AddComponentParameter(262, "Href", (object)"/progressivebotsystem/presets/tier7/appearance");
                    __builder4.AddComponentParameter(263, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(264, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(265, "Appearance");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(266, "\r\n            ");
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(267);
                    __builder4.AddComponentParameter(268, "Href", (object)"/progressivebotsystem/presets/tier7/chances");
                    __builder4.AddComponentParameter(269, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(270, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(271, "Chances");
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(272, "\r\n            ");
                    // Equipment link of Tier 7, the last link in the whole menu.
                    __builder4.OpenComponent<MudBlazor.MudNavLink>(273);
                    __builder4.AddComponentParameter(274, "Href", (object)"/progressivebotsystem/presets/tier7/equipment");
                    __builder4.AddComponentParameter(275, "Match", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.Routing.NavLinkMatch>(Microsoft.AspNetCore.Components.Routing.NavLinkMatch.All));
                    __builder4.AddAttribute(276, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder5) => {
                        __builder5.AddContent(277, "Equipment");
                    }));
                    __builder4.CloseComponent();
                }));
                // Closes Tier 7. No separator follows, since it is the last child of Presets.
                __builder3.CloseComponent();
            }));
            // Closes Presets, the last group inside the menu.
            __builder2.CloseComponent();
        }));
        // Closes the MudNavMenu opened at the start, leaving the builder balanced. Every
        // OpenComponent in the method, across all nested lambdas, is paired with a close on the
        // same builder.
        __builder.CloseComponent();
    }
}
