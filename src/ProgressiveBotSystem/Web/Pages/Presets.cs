#pragma warning disable CS1998

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.AspNetCore.Components.Sections;
using global::ProgressiveBotSystem.Web;
using global::ProgressiveBotSystem.Web.Pages;
using global::ProgressiveBotSystem.Web.Shared;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Json;
using System.Linq;
using SPTarkov.Server.Core.Utils;
using SPTarkov.DI.Annotations;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Models;
using System.IO;

namespace ProgressiveBotSystem.Web.Pages;

/// <summary>
/// MainLayout wraps the page, and the route attribute serves it at the presets path under the mod's
/// prefix.
/// </summary>
[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/presets")]
public class Presets : ComponentBase
{
    [CascadingParameter]
    public MainLayout Layout { get; set; }

    [Inject] private JsonUtil JsonUtil { get; set; }
    [Inject] private DataLoader DataLoader { get; set; }
    [Inject] private ISnackbar Snackbar { get; set; }

    [Inject] private IDialogService DialogService { get; set; }

    /// <summary>
    /// Raw SVG path markup, passed as the StartIcon of the New Preset button.
    /// </summary>
    private const string NewFolderIcon =
        "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M20 6h-8l-1.41-1.41C10.21 4.21 9.7 4 9.17 4H4c-1.11 0-1.99.89-1.99 2L2 18c0 1.11.89 2 2 2h16c1.1 0 2-.9 2-2V8c0-1.1-.9-2-2-2zm-2 8h-2v2c0 .55-.45 1-1 1s-1-.45-1-1v-2h-2c-.55 0-1-.45-1-1s.45-1 1-1h2v-2c0-.55.45-1 1-1s1 .45 1 1v2h2c.55 0 1 .45 1 1s-.45 1-1 1z\"/>";

    /// <summary>
    /// Renders two MudMainContent blocks in order: the fixed notice card, then the preset settings.
    /// Blazor diffs the tree by sequence number, so each number must stay tied to one place in this
    /// code. Gaps in the numbering are left for the helpers, which use several numbers from their
    /// starting value.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Notice card
        builder.OpenComponent<MudMainContent>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(mainContent =>
        {
            mainContent.OpenComponent<MudContainer>(2);
            mainContent.AddAttribute(3, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudCard>(4);
                container.AddComponentParameter(5, "Class", "ma-3 pa-4");
                container.AddAttribute(6, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<MudCardContent>(7);
                    card.AddAttribute(8, "ChildContent", (RenderFragment)(cardContent =>
                    {
                        cardContent.OpenComponent<MudStack>(9);
                        cardContent.AddComponentParameter(10, "Spacing", 2);
                        cardContent.AddComponentParameter(11, "AlignItems", AlignItems.Center);
                        cardContent.AddAttribute(12, "ChildContent", (RenderFragment)(stack =>
                        {
                            // Calls are spaced five apart because AddText uses its sequence number
                            // plus the next three, so the call at 13 takes 13 to 16.
                            AddText(stack, 13, Typo.h4, "Editor is now live! Have fun!");
                            AddText(stack, 18, Typo.body1, "If you find problems, report them on the SPT Discord, Fika Discord, or WTT Discord - IN MY THREAD.");
                            AddText(stack, 23, Typo.subtitle2, "Don't report them on the mod page or I will ignore you for life.");
                            AddText(stack, 28, Typo.subtitle2, "Note: You must save after selecting a preset before you go edit your preset. That's just the way it is.");
                        }));
                        cardContent.CloseComponent();
                    }));
                    card.CloseComponent();
                }));
                container.CloseComponent();
            }));
            mainContent.CloseComponent();
        }));
        builder.CloseComponent();

        // Preset settings
        builder.OpenComponent<MudMainContent>(33);
        builder.AddAttribute(34, "ChildContent", (RenderFragment)(mainContent =>
        {
            mainContent.OpenComponent<MudContainer>(35);
            mainContent.AddComponentParameter(36, "Class", "mb-20");
            mainContent.AddAttribute(37, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudCard>(38);
                container.AddComponentParameter(39, "Class", "ma-3 pa-5");
                container.AddComponentParameter(40, "Elevation", 6);
                container.AddAttribute(41, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<MudCardContent>(42);
                    card.AddAttribute(43, "ChildContent", (RenderFragment)(cardContent =>
                    {
                        cardContent.OpenComponent<MudGrid>(44);
                        cardContent.AddAttribute(45, "ChildContent", (RenderFragment)(grid =>
                        {
                            // An empty one-column item pushes the label to the right. The same
                            // 1/4/6/1 widths add up to a 12-column row.
                            grid.OpenComponent<MudItem>(46);
                            grid.AddComponentParameter(47, "xs", 1);
                            grid.CloseComponent();

                            grid.OpenComponent<MudItem>(49);
                            grid.AddComponentParameter(50, "xs", 4);
                            grid.AddAttribute(51, "ChildContent", (RenderFragment)(item =>
                            {
                                item.OpenComponent<MudPaper>(52);
                                item.AddComponentParameter(53, "Class", "d-flex align-center mud-width-full ma-1");
                                item.AddComponentParameter(54, "Elevation", 0);
                                item.AddAttribute(55, "ChildContent", (RenderFragment)(paper =>
                                {
                                    // AddTooltipLabel uses nine numbers, 56 to 64 here, so the
                                    // next item starts at 66.
                                    AddTooltipLabel(paper, 56, "Allows you to load a preset specified by name.", "Enable Preset");
                                }));
                                item.CloseComponent();
                            }));
                            grid.CloseComponent();

                            grid.OpenComponent<MudItem>(66);
                            grid.AddComponentParameter(67, "xs", 6);
                            grid.AddAttribute(68, "ChildContent", (RenderFragment)(item =>
                            {
                                item.OpenComponent<MudPaper>(69);
                                item.AddComponentParameter(70, "Class", "d-flex align-center mud-width-full");
                                item.AddComponentParameter(71, "Elevation", 0);
                                item.AddAttribute(72, "ChildContent", (RenderFragment)(paper =>
                                {
                                    paper.OpenComponent<MudSwitch<bool>>(73);
                                    paper.AddComponentParameter(74, "Color", Color.Tertiary);
                                    paper.AddComponentParameter(75, "UncheckedColor", Color.Default);
                                    paper.AddComponentParameter(76, "LabelPlacement", Placement.Top);
                                    // The value is read from the config on every render. The
                                    // callback below sends changes back through the PresetEnable
                                    // setter, so turning the switch off also clears the preset
                                    // name.
                                    paper.AddComponentParameter(77, "Value", PresetEnable);
                                    paper.AddComponentParameter(78, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => { PresetEnable = value; }));
                                    paper.AddAttribute(79, "ChildContent", (RenderFragment)(switchContent =>
                                    {
                                        // Shows the current bool as the switch's text, so the
                                        // label reads True or False.
                                        switchContent.AddContent(80, PresetEnable);
                                    }));
                                    paper.CloseComponent();
                                }));
                                item.CloseComponent();
                            }));
                            grid.CloseComponent();

                            grid.OpenComponent<MudItem>(82);
                            grid.AddComponentParameter(83, "xs", 1);
                            // This last column holds at most one button. It holds none when
                            // neither condition below holds.
                            grid.AddAttribute(84, "ChildContent", (RenderFragment)(item =>
                            {
                                // Undo takes priority over Default; the button is keyed on
                                // pending-change entries named "_presetEnable" and "_presetName".
                                if (MainLayout.AppUndoButtonToggle &&
                                    (MainLayout.pendingChanges.Contains("_presetEnable") || MainLayout.pendingChanges.Contains("_presetName")))
                                {
                                    item.OpenComponent<MudButton>(85);
                                    item.AddComponentParameter(86, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, UndoPresetDetails));
                                    item.AddComponentParameter(87, "Variant", Variant.Filled);
                                    item.AddComponentParameter(88, "Color", Color.Inherit);
                                    item.AddComponentParameter(89, "Size", Size.Small);
                                    item.AddAttribute(90, "ChildContent", (RenderFragment)(button => button.AddContent(91, "Undo")));
                                    item.CloseComponent();
                                }
                                else if (MainLayout.AppDefaultButtonToggle && (PresetEnable || PresetName != ""))
                                {
                                    item.OpenComponent<MudButton>(92);
                                    item.AddComponentParameter(93, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DefaultPresetDetails));
                                    item.AddComponentParameter(94, "Variant", Variant.Filled);
                                    item.AddComponentParameter(95, "Color", Color.Dark);
                                    item.AddComponentParameter(96, "Size", Size.Small);
                                    item.AddAttribute(97, "ChildContent", (RenderFragment)(button => button.AddContent(98, "Default")));
                                    item.CloseComponent();
                                }
                            }));
                            grid.CloseComponent();
                        }));
                        cardContent.CloseComponent();
                    }));
                    card.CloseComponent();
                }));
                container.CloseComponent();

                // The second card is built only while presets are enabled, so the folder dropdown
                // and New Preset button vanish as soon as the switch is turned off.
                if (PresetEnable)
                {
                    container.OpenComponent<MudCard>(99);
                    container.AddComponentParameter(100, "Class", "ma-3 pa-5");
                    container.AddComponentParameter(101, "Elevation", 6);
                    container.AddAttribute(102, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudCardContent>(103);
                        card.AddAttribute(104, "ChildContent", (RenderFragment)(cardContent =>
                        {
                            cardContent.OpenComponent<MudGrid>(105);
                            cardContent.AddAttribute(106, "ChildContent", (RenderFragment)(grid =>
                            {
                                grid.OpenComponent<MudItem>(107);
                                grid.AddComponentParameter(108, "xs", 1);
                                grid.CloseComponent();

                                grid.OpenComponent<MudItem>(110);
                                grid.AddComponentParameter(111, "xs", 3);
                                grid.AddAttribute(112, "ChildContent", (RenderFragment)(item =>
                                {
                                    item.OpenComponent<MudPaper>(113);
                                    item.AddComponentParameter(114, "Class", "d-flex align-center mud-width-full");
                                    item.AddComponentParameter(115, "Elevation", 0);
                                    item.AddAttribute(116, "ChildContent", (RenderFragment)(paper =>
                                    {
                                        AddTooltipLabel(paper, 117, "Specify folder name of your preset here.", "Preset Name");
                                    }));
                                    item.CloseComponent();
                                }));
                                grid.CloseComponent();

                                grid.OpenComponent<MudItem>(127);
                                grid.AddComponentParameter(128, "xs", 5);
                                grid.AddAttribute(129, "ChildContent", (RenderFragment)(item =>
                                {
                                    item.OpenComponent<MudPaper>(130);
                                    item.AddComponentParameter(131, "Class", "d-flex align-center mud-width-full");
                                    item.AddComponentParameter(132, "Style", "margin-top: -15px;");
                                    item.AddComponentParameter(133, "Elevation", 0);
                                    item.AddAttribute(134, "ChildContent", (RenderFragment)(paper =>
                                    {
                                        paper.OpenComponent<MudSelect<string>>(135);
                                        paper.AddComponentParameter(136, "Label", "Folder Name");
                                        paper.AddComponentParameter(137, "Placeholder", "Select a Preset or make a new one...");
                                        paper.AddComponentParameter(138, "Variant", Variant.Text);
                                        paper.AddComponentParameter(139, "Class", "mud-width-full");
                                        // The selected value comes from the config. A name that is
                                        // not in _folderNames can still be the value even though
                                        // no matching item is rendered.
                                        paper.AddComponentParameter(140, "Value", PresetName);
                                        paper.AddComponentParameter(141, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { PresetName = value; }));
                                        paper.AddAttribute(142, "ChildContent", (RenderFragment)(select =>
                                        {
                                            // One item per folder name, with the folder name as
                                            // both the value and the visible text. Every item
                                            // reuses sequence 143, which is how Blazor expects
                                            // items rendered in a loop to be numbered.
                                            if (_folderNames != null)
                                            {
                                                foreach (var folder in _folderNames)
                                                {
                                                    select.OpenComponent<MudSelectItem<string>>(143);
                                                    select.AddComponentParameter(144, "Value", folder);
                                                    select.AddAttribute(145, "ChildContent", (RenderFragment)(selectItem => selectItem.AddContent(146, folder)));
                                                    select.CloseComponent();
                                                }
                                            }
                                        }));
                                        paper.CloseComponent();
                                    }));
                                    item.CloseComponent();
                                }));
                                grid.CloseComponent();

                                grid.OpenComponent<MudItem>(148);
                                grid.AddComponentParameter(149, "xs", 2);
                                grid.AddAttribute(150, "ChildContent", (RenderFragment)(item =>
                                {
                                    item.OpenComponent<MudPaper>(151);
                                    item.AddComponentParameter(152, "Class", "d-flex align-center mud-width-full");
                                    item.AddComponentParameter(153, "Elevation", 0);
                                    item.AddAttribute(154, "ChildContent", (RenderFragment)(paper =>
                                    {
                                        paper.OpenComponent<MudButton>(155);
                                        // The icon markup is passed as a string parameter, not as
                                        // a rendered child.
                                        paper.AddComponentParameter(156, "StartIcon", NewFolderIcon);
                                        // Opens the creation dialog. The whole create-and-select
                                        // flow runs from this single handler.
                                        paper.AddComponentParameter(157, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowCreateFolderDialog));
                                        paper.AddAttribute(158, "ChildContent", (RenderFragment)(button => button.AddContent(159, "New Preset")));
                                        paper.CloseComponent();
                                    }));
                                    item.CloseComponent();
                                }));
                                grid.CloseComponent();
                            }));
                            cardContent.CloseComponent();
                        }));
                        card.CloseComponent();
                    }));
                    container.CloseComponent();
                }
            }));
            mainContent.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders a MudText with the given typography. It uses sequence through sequence+3, so callers
    /// must leave four numbers free per call.
    /// </summary>
    private static void AddText(RenderTreeBuilder builder, int sequence, Typo typo, string text)
    {
        builder.OpenComponent<MudText>(sequence);
        builder.AddComponentParameter(sequence + 1, "Typo", typo);
        builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(content => content.AddContent(sequence + 3, text)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders a label with a right-side arrow tooltip in the primary color. It uses sequence
    /// through sequence+8, so callers must leave nine numbers free, as with 56 and 66.
    /// </summary>
    private static void AddTooltipLabel(RenderTreeBuilder builder, int sequence, string tooltip, string label)
    {
        builder.OpenComponent<MudTooltip>(sequence);
        builder.AddComponentParameter(sequence + 1, "Text", tooltip);
        builder.AddComponentParameter(sequence + 2, "Color", Color.Primary);
        builder.AddComponentParameter(sequence + 3, "Placement", Placement.Right);
        builder.AddComponentParameter(sequence + 4, "Arrow", true);
        builder.AddAttribute(sequence + 5, "ChildContent", (RenderFragment)(tooltipContent =>
        {
            tooltipContent.OpenComponent<MudText>(sequence + 6);
            tooltipContent.AddAttribute(sequence + 7, "ChildContent", (RenderFragment)(text => text.AddContent(sequence + 8, label)));
            tooltipContent.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #region UndoButtonVariables
    /// <summary>
    /// Backed directly by ModConfig.Config.UsePreset, so the page keeps no copy of its own. Every
    /// read reflects the shared config, including changes made elsewhere.
    /// </summary>
    private bool PresetEnable
    {
        get => ModConfig.Config.UsePreset;
        set
        {
            // Disabling clears the name first, through the PresetName setter, so the name change
            // is also recorded as pending.
            if (value == false)
            {
                PresetName = string.Empty;
            }
            ModConfig.Config.UsePreset = value;
            // Each change is compared with the original config value, under the key the undo button
            // and MainLayout look for, to track pending changes.
            Core.Utils.UpdateView(value, ModConfig.OriginalConfig.UsePreset, "_presetEnable");
        }
    }
    /// <summary>
    /// Backed by ModConfig.Config.PresetName, and reported under "_presetName" on every set, even
    /// when the value has not changed.
    /// </summary>
    private string PresetName
    {
        get => ModConfig.Config.PresetName;
        set
        {
            ModConfig.Config.PresetName = value;
            Core.Utils.UpdateView(value, ModConfig.OriginalConfig.PresetName, "_presetName");
        }
    }
    // UNDO BUTTON STUFF
    private void UndoPresetDetails()
    {
        // Order matters. Restoring the enable flag first means a false original clears the name
        // before the original name is written back. With original (false, "X"), the reverse order
        // would leave the name empty.
        PresetEnable = ModConfig.OriginalConfig.UsePreset;
        PresetName = ModConfig.OriginalConfig.PresetName;
    }
    /// <summary>
    /// Sets the off-and-empty state. Both setters still run, so each key is compared with the
    /// original config.
    /// </summary>
    private void DefaultPresetDetails()
    {
        PresetEnable = false;
        PresetName = string.Empty;
    }
    #endregion
    /// <summary>
    /// Starts empty so the dropdown renders no items before, or without, a successful load. It is
    /// replaced as a whole list, never changed in place.
    /// </summary>
    private List<string> _folderNames = new();

    /// <summary>
    /// Folder names are read once per component instance. They are read again only after this page
    /// creates a preset, so folders added on disk elsewhere show up after the page is reloaded.
    /// </summary>
    protected override void OnInitialized()
    {
        LoadFolderNames();
    }

    /// <summary>
    /// Fills _folderNames with the names of the subfolders of Presets under the mod path.
    /// </summary>
    private void LoadFolderNames()
    {
        try
        {
            // Only the mod path is checked. A missing Presets subfolder makes GetDirectories
            // throw, which the catch below handles.
            if (Directory.Exists(ModConfig._modPath))
            {
                // GetFileName of a directory path gives its last segment, for example
                // "Presets/Hard" gives "Hard". Blank results are dropped.
                _folderNames = Directory.GetDirectories(Path.Combine(ModConfig._modPath, "Presets"))
                    .Select(Path.GetFileName)
                    .Where(name => !string.IsNullOrWhiteSpace(name))
                    .ToList();
            }
        }
        catch (Exception ex)
        {
            // On failure the message is written to the console and _folderNames keeps its previous
            // contents.
            Console.WriteLine($"Error loading folders: {ex.Message}");
        }
    }

    /// <summary>
    /// Waits for the dialog to close. Only a result that is not cancelled carries a folder name
    /// onward.
    /// </summary>
    private async Task ShowCreateFolderDialog()
    {
        var dialog = await DialogService.ShowAsync<FolderCreateDialog>("Create Folder");
        var result = await dialog.Result;

        // A null result or a cancelled dialog ends the flow without creating anything.
        if (result != null && !result.Canceled)
        {
            // The dialog's data is cast directly to string, so whatever FolderCreateDialog returns
            // must be a string or null.
            var folderName = (string)result.Data;
            await CreateFolder(folderName);
        }
    }

    /// <summary>
    /// Validates the name, creates the folder, seeds it with base files and a manifest, refreshes
    /// the list, selects the preset and reloads data. The first two checks return early with an
    /// error snackbar.
    /// </summary>
    private async Task CreateFolder(string name)
    {
        var presetsRoot = Path.Combine(ModConfig._modPath, "Presets");
        var newFolderPath = Path.Combine(presetsRoot, name);
        // Refuses names that resolve outside Presets. For example, "../x" resolves beside Presets,
        // and an absolute name replaces the root entirely in Path.Combine.
        if (!IsInsideFolder(presetsRoot, newFolderPath))
        {
            Snackbar.Add($"Preset name '{name}' is not a valid folder name.", Severity.Error, cfg => {cfg.ShowCloseIcon = false;});
            return;
        }
        // An existing preset is refused, so its files are not re-seeded from Data.
        if (Directory.Exists(newFolderPath))
        {
            Snackbar.Add($"Preset '{name}' already exists.", Severity.Error, cfg => {cfg.ShowCloseIcon = false;});
            return;
        }
        // Created before the copy, so CopyPresetBaseFiles can write into it.
        Directory.CreateDirectory(newFolderPath);
        CopyPresetBaseFiles(newFolderPath);
        // Reloaded so the new folder appears in the dropdown before it is selected.
        LoadFolderNames();

        // Selecting through the setter records "_presetName" as a pending change, just like a
        // manual choice.
        PresetName = name;
        // Runs after PresetName is set, so the loader can see the newly selected preset in the
        // config.
        await DataLoader.AssignJsonDataFromPreset(ModConfig._modPath);
        // Asks for a re-render so the refreshed folder list and selection appear after the awaits.
        StateHasChanged();
    }
    
    /// <summary>
    /// True only when path resolves strictly below baseFolder. The comparison is ordinal, so it is
    /// case-sensitive.
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string path)
    {
        // A single trailing separator is added so a sibling such as "Presets2" does not match
        // "Presets". For example, base "/m/Presets" becomes "/m/Presets/".
        var baseFull = Path.TrimEndingDirectorySeparator(Path.GetFullPath(baseFolder)) + Path.DirectorySeparatorChar;
        var full = Path.GetFullPath(path);
        // An empty name resolves to the Presets root itself, "/m/Presets". That lacks the trailing
        // separator, so it is refused.
        return full.StartsWith(baseFull, StringComparison.Ordinal);
    }

    /// <summary>
    /// Copies five fixed subfolders from Data into the new preset, then writes manifest.json.
    /// Whatever this writes before an early return stays on disk.
    /// </summary>
    private void CopyPresetBaseFiles(string newFolderPath)
    {
        // Data under the mod path is the source of every new preset's starting files.
        var sourceBase = Path.Combine(ModConfig._modPath, "Data");

        // The preset's subfolders are exactly these five names, copied in this order.
        var folderNames = new[] { "Ammo", "Appearance", "Chances", "Equipment", "Mods" };
        foreach (var folder in folderNames)
        {
            var sourceFolder = Path.Combine(sourceBase, folder);
            var targetFolder = Path.Combine(newFolderPath, folder);

            // Stops at the first missing source folder. Folders copied before it stay, and no
            // manifest is written.
            if (!Directory.Exists(sourceFolder))
            {
                Snackbar.Add($"Required folder '{folder}' does not exist in Data.", Severity.Error, cfg => {cfg.ShowCloseIcon = false;});
                return;
            }

            // Created even when the source folder has no files, so every listed folder exists in
            // the preset.
            Directory.CreateDirectory(targetFolder);

            // Copy only files whose name does NOT contain 0
            var files = Directory.GetFiles(sourceFolder);
            foreach (var file in files)
            {
                var fileName = Path.GetFileName(file);
                // A match on the digit anywhere in the name, extension included. For example,
                // "bear10.json" is skipped and "bear.json" is copied.
                if (!fileName.Contains("0"))
                {
                    var destPath = Path.Combine(targetFolder, fileName);
                    File.Copy(file, destPath, overwrite: true);
                }
            }
        }
        
        // manifest
        var presetManifest = new PresetManifest
        {
            PresetName = Path.GetFileName(newFolderPath),
            Version = ModConfig.CurrentPresetManifestVersion
        };
        // The manifest records the folder name and the current manifest version, and is written
        // only after all five folders have been handled.
        File.WriteAllText(Path.Combine(newFolderPath, "manifest.json"), JsonUtil.Serialize(presetManifest, true));
    }
}
