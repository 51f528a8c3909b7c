/*
 * Edits, for one equipment tier, which items each bot type may carry in each equipment slot and
 * with what weight. On load it reads every bot-type property of the tier data, builds a used list
 * per bot type, and builds a candidate list per slot from JSON mapping files. It also keeps
 * deep-copied snapshots of the used lists. Moving an item between the used and available columns,
 * or editing a weight, changes only the in-memory lists. Each change is then compared with the
 * snapshot and recorded in the MainLayout pending sets. Saving, signalled through a MainLayout
 * event, resets the snapshot to the current lists.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using SPTarkov.DI.Annotations;
using SPTarkov.Server.Core.Helpers;
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Utils;
using ProgressiveBotSystem.Web.Shared;
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Models.Enums;
using ProgressiveBotSystem.Web.Core;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

/// <summary>
/// Lives for as long as its page shows it. It subscribes to MainLayout events in OnInitializedAsync
/// and unsubscribes in Dispose, which is why IDisposable is implemented.
/// </summary>
public class TierEquipmentEditorComponent : ComponentBase, IDisposable
{
    /// <summary>
    /// Draws either a full-screen spinner while loading or the editor. The editor has one tab per
    /// loaded bot type. Within a tab there is one row per known slot, holding a used column and an
    /// available column.
    /// </summary>
    protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // _loading starts true, so the first render shows only the overlay, and the early return
        // skips the editor. This matters because the dictionaries the editor reads are still being
        // filled.
        if (_loading)
        {
            __builder.OpenComponent<MudBlazor.MudOverlay>(0);
            __builder.AddComponentParameter(1, "Visible", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddComponentParameter(2, "DarkBackground", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
            __builder.AddAttribute(3, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenElement(4, "div");
                __builder2.AddAttribute(5, "style", "width:100vw; height:100vh;");
                __builder2.AddAttribute(6, "class", "d-flex justify-center align-center");
                __builder2.OpenComponent<MudBlazor.MudProgressCircular>(7);
                __builder2.AddComponentParameter(8, "Color", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(global::MudBlazor.Color.Secondary));
                __builder2.AddComponentParameter(9, "Indeterminate", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder2.AddComponentParameter(10, "Size", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(global::MudBlazor.Size.Large));
                __builder2.CloseComponent();
                __builder2.CloseElement();
            }));
            __builder.CloseComponent();
            return;
        }

        // The editor body is only reached once LoadDataAsync has cleared _loading in its finally
        // block, even if loading failed part-way.
        __builder.OpenComponent<MudBlazor.MudPaper>(11);
        __builder.AddAttribute(12, "Elevation", 
#nullable restore
#line 20 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
     4

#line default
#line hidden
#nullable disable
        );
        __builder.AddAttribute(13, "Class", "pa-6 ma-4");
        __builder.AddAttribute(14, "Style", "background-color:#2E2E38;");
        __builder.AddAttribute(15, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudBlazor.MudTabs>(16);
            __builder2.AddAttribute(17, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // Tabs follow the keys of _botTypes, so only bot-type properties that held a
                // non-null ApbsEquipmentBot get a tab.
                foreach (var botType in this._botTypes.Keys)
                {
                    __builder3.OpenComponent<MudBlazor.MudTabPanel>(18);
                    __builder3.AddAttribute(19, "Text", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 26 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                       botType

#line default
#line hidden
#nullable disable
                    ));
                    __builder3.AddAttribute(20, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        // Categories come from _masterItemsPerCategory, which spans all bot types.
                        // A bot type with no entries in a slot still shows that slot, with an
                        // empty used column.
                        foreach (var category in this._masterItemsPerCategory.Keys)
                        {
                            __builder4.OpenComponent<MudBlazor.MudDivider>(21);
                            __builder4.AddAttribute(22, "DividerType", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.DividerType>(global::MudBlazor.DividerType.Inset));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(23, "\r\n                        ");
                            __builder4.OpenElement(24, "div");
                            __builder4.AddAttribute(25, "class", "d-flex mb-4 pa-2 w-100");
                            __builder4.AddAttribute(26, "style", "gap: 1rem;");
                            __builder4.OpenElement(27, "div");
                            __builder4.AddAttribute(28, "style", "flex:1 1 0; display:flex; flex-direction:column;");
                            __builder4.OpenComponent<MudBlazor.MudText>(29);
                            __builder4.AddAttribute(30, "Typo", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(global::MudBlazor.Typo.subtitle2));
                            __builder4.AddAttribute(31, "Style", "height:28px;");
                            __builder4.AddAttribute(32, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(33, 
#nullable restore
#line 67 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                             category

#line default
#line hidden
#nullable disable
                                );
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(34, "\r\n                                ");
                            __builder4.OpenElement(35, "div");
                            __builder4.AddAttribute(36, "class", "rounded mud-background-gray pa-2 flex-grow-1");
                            __builder4.AddAttribute(37, "style", "height:300px; overflow-y:auto;");
                            // Filters the whole used list of this bot type on every render, once
                            // per category. The item objects here are the live ones in _botTypes,
                            // so the handlers below change them in place.
                            foreach (var item in this._botTypes[botType].Where(i => i.Category == category))
                            {
                                __builder4.OpenComponent<MudBlazor.MudPaper>(38);
                                __builder4.AddAttribute(39, "Elevation", 
#nullable restore
#line 71 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                             2

#line default
#line hidden
#nullable disable
                                );
                                __builder4.AddAttribute(40, "Class", "pa-1 my-1 d-flex align-items-center");
                                __builder4.AddAttribute(41, "Style", "gap:0.5rem;");
                                __builder4.AddAttribute(42, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                    // The weight field has a minimum of 0. Weights are doubles, so
                                    // fractional values pass through to OnWeightChanged unchanged.
                                    __builder5.OpenComponent<MudBlazor.MudNumericField<System.Double>>(43);
                                    __builder5.AddAttribute(44, "Min", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Double>(0));
                                    __builder5.AddAttribute(45, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Double>(
#nullable restore
#line 73 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                            item.Weight

#line default
#line hidden
#nullable disable
                                    ));
                                    // Each lambda captures its own botType, category and item from
                                    // the loops. Every row's field therefore updates its own
                                    // entry.
                                    __builder5.AddAttribute(46, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.Double>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Double>(this, 
#nullable restore
#line 73 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                                                     v => OnWeightChanged(botType, category, item, v)

#line default
#line hidden
#nullable disable
                                    )));
                                    __builder5.AddAttribute(47, "Variant", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(global::MudBlazor.Variant.Outlined));
                                    __builder5.AddAttribute(48, "HideSpinButtons", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                                    __builder5.AddAttribute(49, "Margin", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Margin>(global::MudBlazor.Margin.None));
                                    __builder5.AddAttribute(50, "Style", "width:72px; height:28px; font-size:0.8rem; padding:0 4px;");
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(51, "\r\n\r\n                                            ");
                                    __builder5.OpenComponent<MudBlazor.MudText>(52);
                                    __builder5.AddAttribute(53, "Typo", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(global::MudBlazor.Typo.subtitle2));
                                    __builder5.AddAttribute(54, "Style", "height:28px; overflow:hidden; text-overflow:ellipsis;");
                                    __builder5.AddAttribute(55, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                        __builder6.AddContent(56, 
#nullable restore
#line 80 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                              item.DisplayName

#line default
#line hidden
#nullable disable
                                        );
                                    }
                                    ));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(57, "\r\n                                            ");
                                    __builder5.OpenComponent<MudBlazor.MudSpacer>(58);
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(59, "\r\n                                            ");
                                    __builder5.OpenComponent<MudBlazor.MudButton>(60);
                                    __builder5.AddAttribute(61, "Size", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(global::MudBlazor.Size.Small));
                                    __builder5.AddAttribute(62, "Variant", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(global::MudBlazor.Variant.Filled));
                                    __builder5.AddAttribute(63, "Color", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(global::MudBlazor.Color.Primary));
                                    // The ">" button drops the item from this bot type's used
                                    // list. Because GetAvailableItems excludes only used ids, it
                                    // reappears in the available column on the next render.
                                    __builder5.AddAttribute(64, "OnClick", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 82 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                                   () => MoveToAvailable(botType, category, item)

#line default
#line hidden
#nullable disable
                                    )));
                                    __builder5.AddAttribute(65, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                        __builder6.AddContent(66, ">");
                                    }
                                    ));
                                    __builder5.CloseComponent();
                                }
                                ));
                                __builder4.CloseComponent();
                            }
                            __builder4.CloseElement();
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(67, "\r\n\r\n                            \r\n                            ");
                            __builder4.OpenElement(68, "div");
                            __builder4.AddAttribute(69, "style", "flex:1 1 0; display:flex; flex-direction:column;");
                            __builder4.OpenElement(70, "div");
                            __builder4.AddAttribute(71, "class", "d-flex align-center mb-2");
                            __builder4.OpenComponent<MudBlazor.MudText>(72);
                            __builder4.AddAttribute(73, "Typo", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(global::MudBlazor.Typo.subtitle2));
                            __builder4.AddAttribute(74, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(75, "Available Items");
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(76, "\r\n                                    ");
                            __builder4.OpenComponent<MudBlazor.MudTextField<System.String>>(77);
                            // Search text is keyed only by category, not by bot type. A filter
                            // typed in one tab therefore also applies to the same slot in every
                            // other tab.
                            __builder4.AddAttribute(78, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
#line 91 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                           this._searchTextPerCategory.GetValueOrDefault(category, string.Empty)

#line default
#line hidden
#nullable disable
                            ));
                            // Immediate is set on this field, so the dictionary is written as the
                            // user types, and the available list below is refiltered on the
                            // resulting render.
                            __builder4.AddAttribute(79, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, 
#nullable restore
#line 91 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                                                                                          v => this._searchTextPerCategory[category] = v

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddAttribute(80, "Placeholder", "Search...");
                            __builder4.AddAttribute(81, "Adornment", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Adornment>(global::MudBlazor.Adornment.Start));
                            __builder4.AddAttribute(82, "AdornmentIcon", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>"));
                            __builder4.AddAttribute(83, "Immediate", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            __builder4.AddAttribute(84, "Class", "ml-2");
                            __builder4.AddAttribute(85, "Style", "width:200px; height:20px; font-size:0.875rem;");
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(86, "\r\n\r\n                                ");
                            __builder4.OpenElement(87, "div");
                            __builder4.AddAttribute(88, "class", "rounded mud-background-gray pa-2 flex-grow-1");
                            __builder4.AddAttribute(89, "style", "height:280px; overflow-y:auto;");
                            // Passes "" when no search has been typed. An empty search string
                            // matches every display name in GetAvailableItems.
                            foreach (var item in this.GetAvailableItems(botType, category, _searchTextPerCategory.GetValueOrDefault(category, "")))
                            {
                                __builder4.OpenComponent<MudBlazor.MudPaper>(90);
                                __builder4.AddAttribute(91, "Elevation", 
#nullable restore
#line 96 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                             2

#line default
#line hidden
#nullable disable
                                );
                                __builder4.AddAttribute(92, "Class", "pa-1 my-1 d-flex align-items-center");
                                __builder4.AddAttribute(93, "Style", "gap:0.5rem;");
                                __builder4.AddAttribute(94, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                    __builder5.OpenComponent<MudBlazor.MudButton>(95);
                                    __builder5.AddAttribute(96, "Size", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Size>(global::MudBlazor.Size.Small));
                                    __builder5.AddAttribute(97, "Variant", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(global::MudBlazor.Variant.Filled));
                                    __builder5.AddAttribute(98, "Color", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(global::MudBlazor.Color.Primary));
                                    // The "<" button passes the shared master row. MoveToUsed adds
                                    // a copy of it rather than this instance.
                                    __builder5.AddAttribute(99, "OnClick", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 99 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                                   () => MoveToUsed(botType, category, item)

#line default
#line hidden
#nullable disable
                                    )));
                                    __builder5.AddAttribute(100, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                        __builder6.AddContent(101, "<");
                                    }
                                    ));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(102, "\r\n                                            \r\n                                            ");
                                    __builder5.OpenElement(103, "div");
                                    __builder5.AddAttribute(104, "style", "flex:1; display:flex; justify-content:center;");
                                    __builder5.OpenComponent<MudBlazor.MudText>(105);
                                    __builder5.AddAttribute(106, "Typo", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(global::MudBlazor.Typo.subtitle2));
                                    __builder5.AddAttribute(107, "Style", "height:28px; overflow:hidden; text-overflow:ellipsis;");
                                    __builder5.AddAttribute(108, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                        __builder6.AddContent(109, 
#nullable restore
#line 105 "/root/ProgressiveBotSystem-Server/src/Web/Pages/PresetBuilder/TierEquipmentEditorComponent.razor"
                                              item.DisplayName

#line default
#line hidden
#nullable disable
                                        );
                                    }
                                    ));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                }
                                ));
                                __builder4.CloseComponent();
                            }
                            __builder4.CloseElement();
                            __builder4.CloseElement();
                            __builder4.CloseElement();
                        }
                    }
                    ));
                    __builder3.CloseComponent();
                }
            }
            ));
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
    }
    #pragma warning restore 1998
/// <summary>
/// Read by reflection in LoadDataAsync. Only properties whose values are ApbsEquipmentBot instances
/// contribute.
/// </summary>
[Parameter, EditorRequired] public EquipmentTierData EquipmentData { get; set; }
    /// <summary>
    /// Used only to prefix the pending-change keys. Two editors for different tiers therefore never
    /// write the same key.
    /// </summary>
    [Parameter, EditorRequired] public string Tier { get; set; }

    [Inject] private JsonUtil JsonUtil { get; set; }
    [Inject] private ItemHelper ItemHelper { get; set; }
    [Inject] private ISnackbar Snackbar { get; set; }

    /// <summary>
    /// True from construction until LoadDataAsync finishes, which keeps the editor markup from
    /// rendering against empty dictionaries.
    /// </summary>
    private bool _loading = true;
    /// <summary>
    /// Maps category to the search text typed in that slot's available column. It is shared by all
    /// bot-type tabs.
    /// </summary>
    private readonly Dictionary<string, string> _searchTextPerCategory = new();
    /// <summary>
    /// Maps category to every candidate item for that slot. It is filled once per category, from
    /// the first bot type that has the slot. The rows carry that bot type's name and a weight of 1.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _masterItemsPerCategory = new();
    /// <summary>
    /// Maps bot type to deep copies of its used items as last loaded or saved. UpdatePendingChanges
    /// compares against these copies to tell added, removed and reweighted items apart.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _originalBotTypes = new();
    /// <summary>
    /// Maps bot type to the live used items across all its slots. The Category field of each item
    /// tells which slot it belongs to.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _botTypes = new();
    /// <summary>
    /// Id-to-name cache. It is filled both by ItemHelper lookups and by the names in the category
    /// mapping files, and a later write for the same id replaces the earlier one.
    /// </summary>
    private readonly Dictionary<MongoId, string> _cachedItems = new();

    /// <summary>
    /// The event may be raised outside this component's render context. InvokeAsync routes
    /// StateHasChanged onto the renderer's dispatcher so the rerender is allowed.
    /// </summary>
    private void HandlePresetChanged()
    {
        InvokeAsync(() => StateHasChanged());
    }

    /// <summary>
    /// Runs when MainLayout reports a save, and makes the current used lists the new baseline.
    /// After this, UpdatePendingChanges reports changes relative to what was saved.
    /// </summary>
    private void HandleSaveCompleted()
    {
        foreach (var botType in _botTypes.Keys)
        {
            // Builds new objects instead of copying references. OnWeightChanged mutates live items
            // in place, and a shared reference would make the snapshot follow every edit and hide
            // weight changes.
            _originalBotTypes[botType] = _botTypes[botType]
                .Select(i => new PresetItemView
                {
                    Id = i.Id,
                    Category = i.Category,
                    Weight = i.Weight,
                    DisplayName = i.DisplayName,
                    CurrentDropZone = i.CurrentDropZone,
                    BotType = i.BotType,
                    IsGenerationItem = i.IsGenerationItem
                })
                .ToList();
        }
    }

    /// <summary>
    /// The events are reached through the MainLayout type rather than an instance. Without these
    /// removals, the handlers would keep this component reachable and keep receiving calls after it
    /// leaves the page.
    /// </summary>
    public void Dispose()
    {
        MainLayout.OnPresetChanged -= HandlePresetChanged;
        MainLayout.OnPresetSaved -= HandleSaveCompleted;
    }

    /// <summary>
    /// Subscribes before loading, so a save or preset change raised while data loads is still
    /// handled.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        MainLayout.OnPresetChanged += HandlePresetChanged;
        MainLayout.OnPresetSaved += HandleSaveCompleted;

        await LoadDataAsync();
    }

    /// <summary>
    /// Rebuilds all four lookup dictionaries from EquipmentData. The search text is kept.
    /// </summary>
    private async Task LoadDataAsync()
    {
        _loading = true;
        StateHasChanged();     // draw the spinner now
        await Task.Yield();    // hand back to the renderer so it paints that update
        
        // Clearing first keeps a repeated load from mixing in entries from earlier data. The
        // overlay is already showing, so the editor never renders the half-empty state.
        _botTypes.Clear();
        _masterItemsPerCategory.Clear();
        _cachedItems.Clear();
        _originalBotTypes.Clear();

        try
        {
            // Each public property of EquipmentTierData is treated as one bot type. The property
            // name becomes the tab title and the bot-type part of pending keys.
            foreach (var botTypeProperty in typeof(EquipmentTierData).GetProperties())
            {
                var botTypeName = botTypeProperty.Name;

                // The "as" cast turns both a null value and a property of another type into null.
                // Either way the property is skipped without an exception.
                var presetData = botTypeProperty.GetValue(EquipmentData) as ApbsEquipmentBot;
                if (presetData is null) continue;

                var usedItems = new List<PresetItemView>();

                // Each slot group is enumerated as key/value pairs. The key becomes the item id
                // and the value becomes its weight.
                foreach (var (slotKey, inventoryGroup) in presetData.Equipment)
                {
                    // The slot key becomes the string category used as the key for the master
                    // lists, the search text and the pending-change keys.
                    var category = $"{slotKey}";

                    // Build the used items
                    usedItems.AddRange(
                        inventoryGroup.Select(itemKvp => new PresetItemView
                        {
                            Id          = itemKvp.Key,
                            DisplayName = GetOrAddCachedName(itemKvp.Key),
                            Category    = category,
                            Weight      = itemKvp.Value,
                            BotType     = botTypeName,
                        })
                    );

                    // Build the master list of available items
                    if (!this._masterItemsPerCategory.ContainsKey(category))
                    {
                        // The master list for a category is built only the first time the category
                        // appears. AddRange has already named this bot type's used items by then,
                        // so those names are fixed before the mapping file's names enter the
                        // cache.
                        this._masterItemsPerCategory[category] =
                            GetAvailableItemsForCategory(category)
                                .Select(id => new PresetItemView
                                {
                                    Id          = id,
                                    DisplayName = GetOrAddCachedName(id),
                                    Category    = category,
                                    BotType     = botTypeName,
                                    Weight      = 1,
                                })
                                .ToList();
                    }
                }

                // Store them in the two dictionaries
                this._botTypes[botTypeName]         = usedItems;
                // The snapshot gets its own objects, so later in-place weight edits on usedItems
                // leave the baseline untouched.
                this._originalBotTypes[botTypeName] = usedItems
                    .Select(i => new PresetItemView
                    {
                        Id = i.Id,
                        DisplayName = i.DisplayName,
                        Category = i.Category,
                        BotType = i.BotType,
                        Weight = i.Weight,
                    })
                    .ToList();
            }
        }
        catch (Exception ex)
        {
            // Shows the failure to the user but does not rethrow. Whatever was loaded before the
            // exception stays in the dictionaries and is rendered.
            Snackbar.Add("Error loading data: " + ex.Message, Severity.Error);
        }
        finally
        {
            // Runs on success and failure alike, so the overlay is always removed and the editor
            // is redrawn.
            _loading = false;
            StateHasChanged();
        }
    }

    /// <summary>
    /// Names are cached per id. On a hit, an empty cached name falls back to the id text. On a
    /// miss, whatever ItemHelper returns is stored and then read back as a hit.
    /// </summary>
    private string GetOrAddCachedName(MongoId itemId)
    {
        if (_cachedItems.TryGetValue(itemId, out var cachedName))
        {
            return !string.IsNullOrEmpty(cachedName) ? cachedName : itemId;   // cache hit
        }

        _cachedItems[itemId] = ItemHelper.GetItemName(itemId);  // cache miss
        return GetOrAddCachedName(itemId);
    }

		
		/// <summary>
		/// Produces the available column for one bot type and slot. It returns master rows whose
		/// ids are not yet used there and whose display names contain the search text, ignoring
		/// case. For example, used ids {A} and master rows A ("Helmet"), B ("Cap") and C ("Helm X")
		/// with search "hel" yield only C.
		/// </summary>
		private IEnumerable<PresetItemView> GetAvailableItems(
		    string botType, string category, string searchText)
		{
		    // A null search becomes empty. Contains("") is true for every name, so no filter is
		    // applied.
		    searchText ??= string.Empty;

		    // Collected once into a hash set, so the filter below makes constant-time lookups per
		    // master row instead of rescanning the used list.
		    var usedIds = _botTypes[botType]
		        .Where(i => i.Category == category)
		        .Select(i => i.Id)
		        .ToHashSet();

		    // Filtering is deferred and runs while the render loop enumerates it. It therefore
		    // sees the lists as they are at render time.
		    return _masterItemsPerCategory[category]
		        .Where(i => !usedIds.Contains(i.Id)
		                    && i.DisplayName.Contains(searchText, StringComparison.OrdinalIgnoreCase));
		}

		
		/// <summary>
		/// Adds a master item to one bot type's slot and then records the change.
		/// </summary>
		private void MoveToUsed(string botType, string category, PresetItemView item)
		{
		    // SecuredContainer is read-only here. The guard returns before any list or pending set
		    // changes.
		    if (category == "SecuredContainer")
		    {
		        Snackbar.Add("You cannot modify items in the SecuredContainer. Bots must use the Boss Container.",
		            Severity.Error, config => { config.ShowCloseIcon = false; });
		        return;
		    }

		    // The available row is the master row that every bot type shares, so the used list
		    // gets its own copy of it.
		    item = new PresetItemView { Id = item.Id, DisplayName = item.DisplayName, Category = category, BotType = botType, Weight = item.Weight };

		    // look up the original weight for this bot and category
		    if (_originalBotTypes.TryGetValue(botType, out var originalList))
		    {
		        // Restores the weight the item had in the baseline. For example, an item saved at
		        // weight 25, removed and then re-added comes back at 25 instead of the master
		        // weight of 1, so the round trip records no change.
		        var original = originalList.FirstOrDefault(i => i.Id == item.Id && i.Category == category);
		        if (original != null)
		            item.Weight = original.Weight;
		    }

		    // Guards against a duplicate entry for the same id and slot, for example from a second
		    // click before rerendering.
		    if (!_botTypes[botType].Any(i => i.Id == item.Id && i.Category == category))
		    {
		        _botTypes[botType].Add(item);
		    }

		    // Called even when the Any check found the item already present. The pending sets are
		    // then recomputed from the unchanged lists.
		    UpdatePendingChanges(botType, category, item);
		}
		
    /// <summary>
    /// Removes an item from one bot type's slot and then records the change. Both guards return
    /// before touching the lists.
    /// </summary>
    private void MoveToAvailable(string botType, string category, PresetItemView item)
    {
        if (category == "SecuredContainer")
        {
            Snackbar.Add("You cannot modify items in the SecuredContainer. \nBots must use the Boss Container.", Severity.Error, config => { config.ShowCloseIcon = false; });
	        return;
        }

				// Prevent removing the last item from "Pockets"
        var itemCount = _botTypes[botType].Count(i => i.Category == category);
        // Counts every used item in the slot, not just this one. For example, with one pocket item
        // left the count is 1 and removal is refused, while with two it proceeds.
        if (category == "Pockets" && itemCount <= 1)
        {
            Snackbar.Add("You cannot remove all items from " + category + ".", Severity.Error, config => { config.ShowCloseIcon = false; });
            return;
        }

        // Removes by id and slot rather than by reference. Any duplicate entry with the same key
        // would also be removed.
        _botTypes[botType].RemoveAll(i => i.Id == item.Id && i.Category == category);
        UpdatePendingChanges(botType, category, item);
    }

    /// <summary>
    /// The item is the live entry from _botTypes. The new weight takes effect there at once,
    /// without a lookup.
    /// </summary>
    private void OnWeightChanged(string botType, string category, PresetItemView item, double newValue)
    {
        // The baseline holds separate copies, so this assignment does not alter the value that
        // UpdatePendingChanges compares against.
        item.Weight = newValue;
        UpdatePendingChanges(botType, category, item);
    }

		/// <summary>
		/// Compares one item's current state with the baseline. It then sets or clears its entries
		/// in MainLayout's added, removed and weight collections, so repeated edits that return to
		/// the baseline leave nothing pending.
		/// </summary>
		private void UpdatePendingChanges(string botType, string category, PresetItemView item)
		{
		    // Generate per-item unique keys
		    var itemKey   = $"Tier{Tier}_{botType}_{category}_{item.Id}";
		    // For example, Tier "2", bot type "Usec", slot "Headwear" and id X give the keys
		    // "Tier2_Usec_Headwear_X" and "Tier2_Usec_Headwear_X_weight".
		    var weightKey = itemKey + "_weight";

		    // Figure out whether this is an "add", "remove", or "weight-only" change
		    if (!_originalBotTypes.TryGetValue(botType, out var originalList))
		        return;

		    // The baseline and current items are looked up by id and slot, not by reference. This
		    // is why MoveToUsed's copy and a removed item can both be matched.
		    var original = originalList
		        .FirstOrDefault(i => i.Id == item.Id && i.Category == category);

		    var current = _botTypes[botType]
		        .FirstOrDefault(i => i.Id == item.Id && i.Category == category);

		    // These are exclusive by construction. For example, an item absent from the baseline
		    // and now present is added, while one present in the baseline and now absent is
		    // removed. If both lookups match it is neither.
		    bool isAdded   = original == null && current != null;
		    bool isRemoved = original != null && current == null;
		    // New items are compared against 1, the master weight. An item added at weight 1
		    // records only an add, while one then set to 3 records both the add and a weight of 3.
		    // A removed item never has a weight change.
		    bool weightChanged =
		        current != null
		        && ((original != null && current.Weight != original.Weight)
		            || (original == null && current.Weight != 1));

		    // Sync the three pending-sets (Added / Removed / Weight) in one spot
		    if (isAdded)
		    {
		        // treat as a "create" change
		        MainLayout.EquipmentAddedItems.Add(itemKey);
		    }
		    else
		    {
		        // Every flag is written on each call, either set or cleared. A stale add from an
		        // earlier click is therefore dropped once the item returns to its baseline state.
		        MainLayout.EquipmentAddedItems.Remove(itemKey);
		    }

		    if (isRemoved)
		    {
		        // treat as a "delete" change
		        MainLayout.EquipmentRemovedItems.Add(itemKey);
		    }
		    else
		    {
		        MainLayout.EquipmentRemovedItems.Remove(itemKey);
		    }

		    if (weightChanged)
		    {
		        // record the new weight
		        MainLayout.EquipmentWeightChanges[weightKey] = current!.Weight;
		    }
		    else
		    {
		        // Clears the entry when the weight matches the baseline again. This also happens
		        // when the item was removed, since current is then null.
		        MainLayout.EquipmentWeightChanges.Remove(weightKey);
		    }

		    // Keep MainLayout.pendingChanges in step:
		    //    - itemKey is toggled when the added/removed state no longer matches its flag
		    //    - weightKey is toggled when the weight state no longer matches its flag
		    bool unsavedItem      = isAdded || isRemoved;
		    bool unsavedWeight    = weightChanged;

		    // Membership is read only to compare with the new state. This method never adds to or
		    // removes from pendingChanges itself.
		    bool wasFlaggedItem   = MainLayout.pendingChanges.Contains(itemKey);
		    bool wasFlaggedWeight = MainLayout.pendingChanges.Contains(weightKey);

		    // Utils.UpdateView is called only when the recorded flag and the computed state
		    // disagree. Calls that leave the state unchanged do not reach it.
		    if (wasFlaggedItem != unsavedItem)
		    {
		        Utils.UpdateView(itemKey);
		    }

		    if (wasFlaggedWeight != unsavedWeight)
		    {
		        Utils.UpdateView(weightKey);
		    }
		}


    /// <summary>
    /// Maps a slot category to the name of the mapping file that lists its candidates. The four
    /// primary weapon slot variants share one file, and every other category uses a file named
    /// after itself.
    /// </summary>
    private List<string> GetAvailableItemsForCategory(string category)
    {
        switch (category)
        {
            // The long and short range variants of both primary slots all load the same id list,
            // so they offer identical candidates.
            case "FirstPrimaryWeapon_LongRange":
                return LoadIdsForCategory("PrimaryWeapon");

            case "FirstPrimaryWeapon_ShortRange":
                return LoadIdsForCategory("PrimaryWeapon");

            case "SecondPrimaryWeapon_LongRange":
                return LoadIdsForCategory("PrimaryWeapon");

            case "SecondPrimaryWeapon_ShortRange":
                return LoadIdsForCategory("PrimaryWeapon");

            default:
                return LoadIdsForCategory(category);
        }
    }

    /// <summary>
    /// Reads one mapping file of id-to-name pairs and returns its ids. It also stores the names in
    /// the cache.
    /// </summary>
    private List<string> LoadIdsForCategory(string category)
    {
        // The file lives in a fixed folder under the configured mod path, named after the category
        // with a .json extension.
        var filePath = Path.Combine(
            Path.Combine(ProgressiveBotSystem.Globals.ModConfig._modPath, "GeneratedVanillaMappings-DO_NOT_TOUCH"),
            category + ".json");
        // A missing file gives an empty candidate list, so that slot's available column stays
        // empty instead of failing the load.
        if (!File.Exists(filePath)) return [];
        try
        {
            var dict = JsonUtil.DeserializeFromFile<Dictionary<string, string>>(filePath);
            // Cache all the names we just loaded
            if (dict != null)
            {
                foreach (var kvp in dict)
                {
                    // Overwrites any name ItemHelper already cached for the same id. Later lookups
                    // then return the file's name.
                    _cachedItems[kvp.Key] = kvp.Value;
                }
            }

            // A file that deserializes to null yields an empty list, the same result as a missing
            // file.
            return dict?.Keys.ToList() ?? [];
        }
        catch
        {
            // Any read or parse failure is swallowed here, so LoadDataAsync's catch never sees it
            // and the slot simply has no candidates.
            return [];
        }
    }

		/// <summary>
		/// Public reset of the baseline to the current lists. The copies carry only Id, Category
		/// and Weight, the three fields UpdatePendingChanges compares. Weights edited afterwards
		/// still diff correctly, because the copies are separate objects.
		/// </summary>
		public void OnSaveCompleted()
		{
		    // reset originalBotTypes to current
		    foreach (var botType in _botTypes.Keys)
		    {
		        _originalBotTypes[botType] = _botTypes[botType].Select(i => new PresetItemView
		        {
		            Id = i.Id,
		            Category = i.Category,
		            Weight = i.Weight
		        }).ToList();
		    }
		}
}
