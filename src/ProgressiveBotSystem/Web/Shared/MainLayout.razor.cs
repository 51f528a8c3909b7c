/*
 * Hosts the shared page shell for the bot-configuration web UI: a login gate, a top bar with Menu,
 * Reload and Save, a settings drawer, a bottom bar of app toggles, and a pending-changes counter.
 * Most state is static, so every browser session in the process sees and edits the same
 * pending-change collections, save and reload flags, and ModConfig.Config values. Pages record
 * edits in the static dictionaries and sets as underscore-joined keys. SaveData replays those keys
 * into DataLoader.AllTierDataClean through the ApplyXChangesToTier methods, then calls
 * ModConfig.SaveConfig. Reload and discard paths call ModConfig.ReloadConfig, and both saving and
 * reloading clear the pending collections only when the operation succeeds. Live instances are
 * tracked in _apps, so TriggerUIRefresh can re-render every session on its own dispatcher.
 */
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Models.Enums;
using ProgressiveBotSystem.Web.Core;
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Models.Eft.Common.Tables;

namespace ProgressiveBotSystem.Web.Shared;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

/// <summary>
/// Each instance is one session's layout. The constructor registers it in _apps and DisposeAsync
/// removes it, so the static refresh helpers can reach every live layout.
/// </summary>
public class MainLayout : LayoutComponentBase, IAsyncDisposable
{
    /// <summary>
    /// Raised by SaveData after a successful save that included preset edits, OnPresetSaved first
    /// and then OnPresetChanged. Because both events are static, any subscriber in the process is
    /// notified, whichever session saved.
    /// </summary>
    public static event Action? OnPresetChanged;
    public static event Action? OnPresetSaved;

    /// <summary>
    /// Used here only to read and write the "modAuth" entry in the browser's sessionStorage.
    /// </summary>
    [Inject] private IJSRuntime Js { get; set; }
    [Inject] private IDialogService DialogService { get; set; } = null!;
    [Inject] private ISnackbar Snackbar { get; set; } = null!;
    [Inject] private DataLoader DataLoader { get; set; } = null!;
    [Inject] private NavigationManager NavManager { get; set; } = null!;

    /// <summary>
    /// Set by EnableUnsavedChangesButton and cleared by a successful save, reload or discard.
    /// RefreshData checks it together with pendingChanges, so the warning dialog can appear even
    /// when no named change is listed.
    /// </summary>
    private static bool _unsavedChanges = false;
    /// <summary>
    /// Holds names of changed values. The bottom bar shows its count, RefreshData and
    /// ShowPendingChanges hand it to the dialog, and the entries "_presetName" and "_presetEnable"
    /// flag preset name and enablement edits. Because it is static, it is shared by all sessions.
    /// </summary>
    public static HashSet<string> pendingChanges = new HashSet<string>();
    /// <summary>
    /// Static, so a save or reload started in one session disables the matching button in any
    /// session that renders while it runs. The finally block of each operation resets the flag.
    /// </summary>
    private static bool _isSaving = false;
    private static bool _isReloading = false;
    public static bool AlreadyCheckedForUpdate = false;
    public static bool UpdateAvailable = false;
    /// <summary>
    /// Each of the App* properties reads and writes ModConfig.Config.ConfigAppSettings directly.
    /// After a write, the setter passes the new value, the value from ModConfig.OriginalConfig, and
    /// the property's own name to Utils.UpdateView. A toggle in one session therefore changes the
    /// setting for every session.
    /// </summary>
    public static bool AppRequireAuthCode
    {
        get => ModConfig.Config.ConfigAppSettings.RequireAuthCode;
        set
        {
            ModConfig.Config.ConfigAppSettings.RequireAuthCode = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ConfigAppSettings.RequireAuthCode, nameof(AppRequireAuthCode));
        }
    }
    public static bool AppUndoButtonToggle
    {
        get => ModConfig.Config.ConfigAppSettings.ShowUndo;
        set
        {
            ModConfig.Config.ConfigAppSettings.ShowUndo = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ConfigAppSettings.ShowUndo, nameof(AppUndoButtonToggle));
        }
    }
    public static bool AppDefaultButtonToggle
    {
        get => ModConfig.Config.ConfigAppSettings.ShowDefault;
        set
        {
            ModConfig.Config.ConfigAppSettings.ShowDefault = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ConfigAppSettings.ShowDefault, nameof(AppDefaultButtonToggle));
        }
    }
    public static bool AppDisableAnimations
    {
        get => ModConfig.Config.ConfigAppSettings.DisableAnimations;
        set
        {
            ModConfig.Config.ConfigAppSettings.DisableAnimations = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ConfigAppSettings.DisableAnimations, nameof(AppDisableAnimations));
        }
    }
    public static bool AppAllowUpdateChecks
    {
        get => ModConfig.Config.ConfigAppSettings.AllowUpdateChecks;
        set
        {
            ModConfig.Config.ConfigAppSettings.AllowUpdateChecks = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ConfigAppSettings.AllowUpdateChecks, nameof(AppAllowUpdateChecks));
        }
    }

    #region PendingChanges
    /// <summary>
    /// Equipment keys have the form "Tier{n}_{bot}_{slot}_{id}", where the slot may itself contain
    /// underscores. Weight entries use the same key with "_weight" appended.
    /// ApplyEquipmentChangesToTier parses both forms.
    /// </summary>
    public static Dictionary<string, double>  EquipmentWeightChanges       = new Dictionary<string, double>();
    public static HashSet<string>             EquipmentRemovedItems        = new HashSet<string>();
    public static HashSet<string>             EquipmentAddedItems          = new HashSet<string>();

    /// <summary>
    /// Ammo keys follow the equipment pattern, "Tier{n}_{bot}_{ammoType}_{id}" with an optional
    /// "_weight" suffix on weights. The ammo type may contain underscores because the id is always
    /// taken from the last segment.
    /// </summary>
    public static Dictionary<string, double>  AmmoWeightChanges            = new Dictionary<string, double>();
    public static HashSet<string>             AmmoRemovedItems             = new HashSet<string>();
    public static HashSet<string>             AmmoAddedItems               = new HashSet<string>();
    /// <summary>
    /// Keys are "Tier{n}_{bot}_{category}_{id}_chancesWeight". The category must match the name of
    /// an ApbsChances dictionary property, ignoring case, for the value to be applied.
    /// </summary>
    public static Dictionary<string, double>  ChancesWeightChanges         = new Dictionary<string, double>();

    /// <summary>
    /// Keys are "Tier{n}_{bot}_{itemKey}_{index}", with index 0 through 7. Each value replaces the
    /// stored weight at that index.
    /// </summary>
    public static Dictionary<string, double>  GenerationWeightChanges          = new Dictionary<string, double>();
    /// <summary>
    /// Whitelist keys are "Tier{n}_{bot}_{itemKey}_{id}". Weight entries append "_generationWeight"
    /// to the same key.
    /// </summary>
    public static Dictionary<string, double>  GenerationWhitelistWeightChanges = new Dictionary<string, double>();
    public static HashSet<string>             GenerationWhitelistRemovedItems  = new HashSet<string>();
    public static HashSet<string>             GenerationWhitelistAddedItems    = new HashSet<string>();
    /// <summary>
    /// Appearance keys are "Tier{n}_{bot}_{slot}_{id}", where the bot segment is either a side name
    /// or "Season-Side". Weights append "_weight" to the same key.
    /// </summary>
    public static Dictionary<string, double>  AppearanceWeightChanges      = new Dictionary<string, double>();
    public static HashSet<string>             AppearanceRemovedItems       = new HashSet<string>();
    public static HashSet<string>             AppearanceAddedItems         = new HashSet<string>();
    #endregion

    /// <summary>
    /// SVG path markup passed as the StartIcon of the top-bar buttons.
    /// </summary>
    private const string MenuIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M3 18h13v-2H3v2zm0-5h10v-2H3v2zm0-7v2h13V6H3zm18 9.59L17.42 12 21 8.41 19.59 7l-5 5 5 5L21 15.59z\"/>";
    private const string ReloadIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
    private const string SaveIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M17 3H5c-1.11 0-2 .9-2 2v14c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2V7l-4-4zm-5 16c-1.66 0-3-1.34-3-3s1.34-3 3-3 3 1.34 3 3-1.34 3-3 3zm3-10H5V5h10v4z\"/>";

    /// <summary>
    /// Raw style block emitted into the layout on every render. Each rule uses the "html body"
    /// prefix and !important so it overrides MudBlazor's own styling of buttons, sliders, panels,
    /// app bars, the drawer and nav links.
    /// </summary>
    private const string LayoutStyle = """
        <style>
            html body .mud-button-outlined-warning:hover {
                box-shadow: 0 0 0 1px rgba(251, 191, 36, 0.35), 0 4px 12px rgba(251, 191, 36, 0.12) !important;
                background-color: rgba(251, 191, 36, 0.06) !important;
            }

            html body .mud-button-outlined-warning {
                border-width: 1px !important;
            }

            html body .mud-slider-value-label {
                color: #0c0e10 !important;
                -webkit-text-fill-color: #0c0e10 !important;
                font-weight: 600 !important;
                font-size: 0.75rem !important;
            }
            html body .mud-expand-panel-text {
                font-size: 0.9rem !important;
                font-weight: 700 !important;
                letter-spacing: 0.07em !important;
                text-transform: uppercase !important;
                color: #f59e0b !important;
                -webkit-text-fill-color: #f59e0b !important;
            }

            html body .mud-expand-panel-header .mud-icon-button {
                color: #9ca3af !important;
            }

            html body .mud-expand-panel-content {
                padding: 8px 16px 16px 16px !important;
            }

            html body .mud-expand-panel.mud-expand-panel-expanded {
                border-left: 2px solid #f59e0b !important;
                transition: border-left 0.2s ease;
            }

            html body .mud-expand-panel:not(.mud-expand-panel-expanded) {
                border-left: 2px solid transparent !important;
                transition: border-left 0.2s ease;
            }

            html body .mud-expansion-panels-borders {
                border: 1px solid rgba(255, 255, 255, 0.05) !important;
            }

            html body .mud-appbar {
                border-bottom: 1px solid rgba(255, 255, 255, 0.06) !important;
                box-shadow: none !important;
            }

            html body .mud-appbar-bottom {
                border-top: 1px solid rgba(255, 255, 255, 0.06) !important;
                border-bottom: none !important;
                box-shadow: none !important;
            }

            html body .mud-drawer {
                border-right: 1px solid rgba(255, 255, 255, 0.06) !important;
                box-shadow: none !important;
            }

            html body .mud-button-filled-primary:hover {
                box-shadow: 0 0 0 1px rgba(245, 158, 11, 0.35), 0 4px 12px rgba(245, 158, 11, 0.15) !important;
            }

            html body .mud-nav-link.active {
                border-left: 2px solid #f59e0b !important;
                background-color: rgba(245, 158, 11, 0.08) !important;
            }
        </style>
        """;

    /// <summary>
    /// The tree is built by hand, and the integer sequence numbers must stay fixed constants in
    /// source order, because Blazor diffs renders by them. Gaps in the numbering are harmless, but
    /// computing a number or reusing one between sibling branches would defeat the diff. The output
    /// is head assets and providers, then either the full layout or the login panel.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Head content adds the MudBlazor stylesheet and script, resolved through the component's
        // Assets collection, along with the app stylesheet, a noindex robots meta tag and the web
        // font link.
        builder.OpenComponent<HeadContent>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(head =>
        {
            head.OpenElement(2, "link");
            head.AddAttribute(3, "href", Assets["_content/MudBlazor/MudBlazor.min.css"]);
            head.AddAttribute(4, "rel", "stylesheet");
            head.CloseElement();
            head.AddMarkupContent(5,
                "<link href=\"/branodor-progressivebotsystem/css/app.css\" rel=\"stylesheet\">\r\n" +
                "<meta name=\"robots\" content=\"noindex, nofollow\">\r\n" +
                "<link href=\"https://fonts.googleapis.com/css2?family=Open+Sans:ital,wght@0,300..800;1,300..800&amp;family=Roboto:ital,wght@0,100..900;1,100..900&amp;display=swap\" rel=\"stylesheet\">");
            head.OpenElement(6, "script");
            head.AddAttribute(7, "src", Assets["_content/MudBlazor/MudBlazor.min.js"]);
            head.CloseElement();
        }));
        builder.CloseComponent();

        // MudBlazor needs these providers in the tree for the theme, popovers, snackbars and
        // dialogs to work. Without MudDialogProvider, the DialogService.ShowAsync calls below
        // would have no place to render.
        builder.OpenComponent<MudThemeProvider>(9);
        builder.AddAttribute(10, "Theme", APBSThemeAdjustments);
        builder.AddAttribute(11, "IsDarkMode", true);
        builder.CloseComponent();
        builder.OpenComponent<MudPopoverProvider>(13);
        builder.CloseComponent();
        builder.OpenComponent<MudSnackbarProvider>(15);
        builder.CloseComponent();
        builder.OpenComponent<MudDialogProvider>(17);
        builder.CloseComponent();

        builder.AddMarkupContent(19, LayoutStyle);

        // The full layout renders when no access code is required or when this session has
        // authenticated. Otherwise control falls through to the login panel below. The early
        // return at the end of this branch keeps the two branches from both rendering.
        if (!AppRequireAuthCode || _isAuthenticated)
        {
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "no-highlight");
            builder.OpenComponent<MudLayout>(22);
            builder.AddAttribute(23, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<MudAppBar>(24);
                layout.AddAttribute(25, "Dense", true);
                layout.AddAttribute(26, "Elevation", 1);
                layout.AddAttribute(27, "ChildContent", (RenderFragment)(topBar =>
                {
                    topBar.OpenComponent<MudButton>(28);
                    topBar.AddAttribute(29, "Variant", Variant.Outlined);
                    topBar.AddAttribute(30, "StartIcon", MenuIcon);
                    topBar.AddAttribute(31, "Color", Color.Primary);
                    topBar.AddAttribute(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DrawerToggle));
                    topBar.AddAttribute(33, "ChildContent", (RenderFragment)(content => content.AddContent(34, "Menu")));
                    topBar.CloseComponent();

                    topBar.OpenComponent<MudSpacer>(36);
                    topBar.CloseComponent();

                    // Covers the top bar while _isInRaid is true. The only control left reachable
                    // is the button inside the overlay, which calls RefreshPage to re-read the
                    // raid status.
                    topBar.OpenComponent<MudOverlay>(38);
                    topBar.AddAttribute(39, "Visible", _isInRaid);
                    topBar.AddAttribute(40, "DarkBackground", true);
                    topBar.AddAttribute(41, "Absolute", true);
                    topBar.AddAttribute(42, "ChildContent", (RenderFragment)(overlay =>
                    {
                        overlay.OpenComponent<MudButton>(43);
                        overlay.AddAttribute(44, "Variant", Variant.Filled);
                        overlay.AddAttribute(45, "Color", Color.Error);
                        overlay.AddAttribute(46, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshPage));
                        overlay.AddAttribute(47, "ChildContent", (RenderFragment)(content =>
                            content.AddMarkupContent(48, "You or someone you know is in raid. Changes cannot be made. Click to check status.")));
                        overlay.CloseComponent();
                    }));
                    topBar.CloseComponent();

                    topBar.OpenComponent<MudSpacer>(50);
                    topBar.CloseComponent();

                    topBar.OpenElement(52, "div");
                    topBar.AddAttribute(53, "class", "d-flex gap-2");

                    // The Reload and Save buttons are disabled through the static _isReloading and
                    // _isSaving flags, which stops a second click while an operation is still
                    // awaiting.
                    topBar.OpenComponent<MudButton>(54);
                    topBar.AddAttribute(55, "Variant", Variant.Outlined);
                    topBar.AddAttribute(56, "StartIcon", ReloadIcon);
                    topBar.AddAttribute(57, "Color", Color.Primary);
                    topBar.AddAttribute(58, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshData));
                    topBar.AddAttribute(59, "Disabled", _isReloading);
                    topBar.AddAttribute(60, "ChildContent", (RenderFragment)(content => content.AddContent(61, "Reload Config")));
                    topBar.CloseComponent();

                    topBar.OpenComponent<MudButton>(63);
                    topBar.AddAttribute(64, "Variant", Variant.Outlined);
                    topBar.AddAttribute(65, "StartIcon", SaveIcon);
                    topBar.AddAttribute(66, "Color", Color.Primary);
                    topBar.AddAttribute(67, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveData));
                    topBar.AddAttribute(68, "Disabled", _isSaving);
                    topBar.AddAttribute(69, "ChildContent", (RenderFragment)(content => content.AddContent(70, "Save Config")));
                    topBar.CloseComponent();

                    topBar.CloseElement();
                }));
                layout.CloseComponent();

                // A temporary drawer with Breakpoint.None never docks, whatever the window width,
                // and opens only through DrawerToggle.
                layout.OpenComponent<MudDrawer>(72);
                layout.AddAttribute(73, "Elevation", 2);
                layout.AddAttribute(74, "ClipMode", DrawerClipMode.Always);
                layout.AddAttribute(75, "Variant", DrawerVariant.Temporary);
                layout.AddAttribute(76, "Breakpoint", Breakpoint.None);
                layout.AddAttribute(77, "Open", _drawerOpen);
                // Writes back the drawer's own open and close events, such as a click outside it,
                // so _drawerOpen stays in step and the next Menu click toggles correctly.
                layout.AddAttribute(78, "OpenChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { _drawerOpen = value; }));
                layout.AddAttribute(79, "ChildContent", (RenderFragment)(drawer =>
                {
                    drawer.OpenComponent<MudDrawerHeader>(80);
                    drawer.AddAttribute(81, "ChildContent", (RenderFragment)(header =>
                    {
                        header.OpenComponent<MudText>(82);
                        header.AddAttribute(83, "Typo", Typo.h5);
                        header.AddAttribute(84, "Class", "mt-1");
                        header.AddAttribute(85, "ChildContent", (RenderFragment)(content => content.AddContent(86, "SETTINGS")));
                        header.CloseComponent();
                    }));
                    drawer.CloseComponent();

                    drawer.OpenComponent<NavMenu>(88);
                    drawer.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<MudMainContent>(90);
                layout.AddAttribute(91, "Class", "pt-3");
                layout.AddAttribute(92, "ChildContent", (RenderFragment)(main =>
                {
                    // A second overlay with no content darkens the main area during a raid. The
                    // status button lives only in the top-bar overlay.
                    main.OpenComponent<MudOverlay>(93);
                    main.AddAttribute(94, "Visible", _isInRaid);
                    main.AddAttribute(95, "DarkBackground", true);
                    main.AddAttribute(96, "Absolute", true);
                    main.CloseComponent();

                    // Cascades this layout instance to every page rendered in Body, so a page can
                    // reach the layout object it is shown in.
                    main.OpenComponent<CascadingValue<MainLayout>>(98);
                    main.AddAttribute(99, "Value", this);
                    main.AddAttribute(100, "ChildContent", (RenderFragment)(cascade =>
                    {
                        // The only difference between the two branches is the wrapper class. The
                        // return exits just this render fragment, not BuildRenderTree.
                        if (AppDisableAnimations)
                        {
                            cascade.OpenElement(101, "div");
                            cascade.AddAttribute(102, "class", "no-animation-content");
                            cascade.AddContent(103, Body);
                            cascade.CloseElement();
                            return;
                        }

                        cascade.OpenElement(104, "div");
                        cascade.AddAttribute(105, "class", "content");
                        cascade.AddContent(106, Body);
                        cascade.CloseElement();
                    }));
                    main.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<MudAppBar>(108);
                layout.AddAttribute(109, "Dense", true);
                layout.AddAttribute(110, "Elevation", 1);
                layout.AddAttribute(111, "Bottom", true);
                layout.AddAttribute(112, "ChildContent", (RenderFragment)(bottomBar =>
                {
                    // Each checkbox binds to a static App* property, so ticking it writes straight
                    // into ModConfig.Config for all sessions and reports the change through
                    // Utils.UpdateView.
                    bottomBar.OpenComponent<MudCheckBox<bool>>(113);
                    bottomBar.AddAttribute(114, "Label", "Show Undo Button");
                    bottomBar.AddAttribute(115, "Value", AppUndoButtonToggle);
                    bottomBar.AddAttribute(116, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { AppUndoButtonToggle = value; }));
                    bottomBar.CloseComponent();

                    bottomBar.OpenComponent<MudCheckBox<bool>>(118);
                    bottomBar.AddAttribute(119, "Label", "Show Default Button");
                    bottomBar.AddAttribute(120, "Value", AppDefaultButtonToggle);
                    bottomBar.AddAttribute(121, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { AppDefaultButtonToggle = value; }));
                    bottomBar.CloseComponent();

                    bottomBar.OpenComponent<MudCheckBox<bool>>(123);
                    bottomBar.AddAttribute(124, "Label", "Disable Animations");
                    bottomBar.AddAttribute(125, "Value", AppDisableAnimations);
                    bottomBar.AddAttribute(126, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { AppDisableAnimations = value; }));
                    bottomBar.CloseComponent();

                    bottomBar.OpenComponent<MudCheckBox<bool>>(128);
                    bottomBar.AddAttribute(129, "Label", "Enable Update Checks");
                    bottomBar.AddAttribute(130, "Value", AppAllowUpdateChecks);
                    bottomBar.AddAttribute(131, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { AppAllowUpdateChecks = value; }));
                    bottomBar.CloseComponent();

                    // The checkbox is disabled whenever the code is not required. From here it can
                    // only be switched off, never turned on.
                    bottomBar.OpenComponent<MudCheckBox<bool>>(133);
                    bottomBar.AddAttribute(134, "Label", "Enable Authorization Code Access");
                    bottomBar.AddAttribute(135, "Disabled", !AppRequireAuthCode);
                    bottomBar.AddAttribute(136, "Value", AppRequireAuthCode);
                    bottomBar.AddAttribute(137, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { AppRequireAuthCode = value; }));
                    bottomBar.CloseComponent();

                    bottomBar.OpenComponent<MudSpacer>(139);
                    bottomBar.CloseComponent();

                    // With pending changes, a warning-coloured button shows the count, for example
                    // "3 Unsaved changes", and opens the list. With none, the branch below shows
                    // an outlined "0 Unsaved Changes" button that has no click handler.
                    if (pendingChanges.Count > 0)
                    {
                        bottomBar.OpenComponent<MudButton>(140);
                        bottomBar.AddAttribute(141, "Variant", Variant.Filled);
                        bottomBar.AddAttribute(142, "Color", Color.Warning);
                        bottomBar.AddAttribute(143, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowPendingChanges));
                        bottomBar.AddAttribute(144, "Style", "color: #0c0e10 !important;");
                        bottomBar.AddAttribute(145, "ChildContent", (RenderFragment)(content =>
                        {
                            content.AddContent(146, pendingChanges.Count.ToString());
                            content.AddContent(147, " Unsaved changes");
                        }));
                        bottomBar.CloseComponent();
                    }
                    if (pendingChanges.Count == 0)
                    {
                        bottomBar.OpenComponent<MudButton>(148);
                        bottomBar.AddAttribute(149, "Variant", Variant.Outlined);
                        bottomBar.AddAttribute(150, "Color", Color.Inherit);
                        bottomBar.AddAttribute(151, "ChildContent", (RenderFragment)(content =>
                        {
                            content.AddContent(152, pendingChanges.Count.ToString());
                            content.AddContent(153, " Unsaved Changes");
                        }));
                        bottomBar.CloseComponent();
                    }
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            return;
        }

        // Login panel, shown only when an access code is required and this session is not yet
        // authenticated. _authFailed adds the "Invalid code" line after a wrong attempt.
        builder.OpenComponent<MudPaper>(154);
        builder.AddAttribute(155, "Class", "pa-4 mx-auto mt-10");
        builder.AddAttribute(156, "Style", "width: 350px");
        builder.AddAttribute(157, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<MudText>(158);
            paper.AddAttribute(159, "Typo", Typo.h5);
            paper.AddAttribute(160, "ChildContent", (RenderFragment)(content => content.AddContent(161, "Enter Access Code")));
            paper.CloseComponent();

            paper.OpenComponent<MudTextField<string>>(163);
            paper.AddAttribute(164, "Label", "Access Code");
            paper.AddAttribute(165, "Margin", Margin.Dense);
            paper.AddAttribute(166, "Value", _authCode);
            // Stores the typed code on every value change. CheckAuth compares this field when
            // Login is clicked.
            paper.AddAttribute(167, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { _authCode = value; }));
            paper.CloseComponent();

            if (_authFailed)
            {
                paper.OpenComponent<MudText>(168);
                paper.AddAttribute(169, "Color", Color.Error);
                paper.AddAttribute(170, "ChildContent", (RenderFragment)(content => content.AddContent(171, "Invalid code")));
                paper.CloseComponent();
            }

            paper.OpenComponent<MudButton>(172);
            paper.AddAttribute(173, "Variant", Variant.Filled);
            paper.AddAttribute(174, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CheckAuth));
            paper.AddAttribute(175, "Class", "mt-3");
            paper.AddAttribute(176, "Color", Color.Primary);
            paper.AddAttribute(177, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(178, "Login")));
            paper.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Compares the typed code with the configured code. On a match, the session is marked
    /// authenticated and the hashed token is stored in sessionStorage, so a reload of the page in
    /// the same browser tab stays logged in. On a mismatch, only _authFailed is set. The
    /// EventCallback that runs this method re-renders the component afterwards either way.
    /// </summary>
    private async Task CheckAuth()
    {
        if (_authCode == ModConfig.Config.ConfigAppSettings.AuthCode)
        {
            _isAuthenticated = true;
            // Stores the SHA-256 hex token rather than the code itself. OnAfterRenderAsync
            // compares against the same token form.
            await Js.InvokeVoidAsync("sessionStorage.setItem", "modAuth", AuthToken(_authCode));
            StateHasChanged();
        }
        else
        {
            _authFailed = true;
        }
    }

    /// <summary>
    /// Registers OnLocationChanging so in-app navigation can be blocked while preset edits are
    /// pending. DisposeAsync releases the registration.
    /// </summary>
    protected override void OnInitialized()
    {
        _locationChangingRegistration = NavManager.RegisterLocationChangingHandler(OnLocationChanging);
    }
    /// <summary>
    /// sessionStorage is read through JS interop, which only becomes available once the component
    /// has rendered, so the auth check runs after the first render and then forces a second render.
    /// Until then _isAuthenticated is false, and the login panel is what renders when a code is
    /// required.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            var auth = await Js.InvokeAsync<string?>("sessionStorage.getItem", "modAuth");
            // A missing entry gives false. Otherwise the stored token is compared in fixed time
            // with the token of the current configured code. If the configured code changes,
            // tokens stored under the old code stop matching and the session must log in again.
            _isAuthenticated = auth is not null && CryptographicOperations.FixedTimeEquals(
                Encoding.UTF8.GetBytes(auth),
                Encoding.UTF8.GetBytes(AuthToken(ModConfig.Config.ConfigAppSettings.AuthCode)));
            StateHasChanged();
        }
    }

    /// <summary>
    /// Turns a code into an uppercase hex SHA-256 digest, always 64 characters because the hash is
    /// 32 bytes. A null code is hashed as an empty string.
    /// </summary>
    private static string AuthToken(string? code)
    {
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(code ?? string.Empty)));
    }

    /// <summary>
    /// Runs before each in-app navigation. When preset edits or a preset name or enablement change
    /// are pending, navigation is cancelled and the dialog is started without being awaited. Saving
    /// from that dialog does not resume the blocked navigation, so the user has to navigate again.
    /// </summary>
    private ValueTask OnLocationChanging(LocationChangingContext context)
    {
        if (HasPendingPresetChanges() || HasPendingPresetNameOrFolderChange())
        {
            context.PreventNavigation();
            ShowPendingChangesDialog();
        }
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Reads the two entries in pendingChanges that mark preset name and enablement edits.
    /// </summary>
    private bool HasPendingPresetNameOrFolderChange()
    {
        return pendingChanges.Contains("_presetName") || pendingChanges.Contains("_presetEnable");
    }

    /// <summary>
    /// True when any per-item preset collection holds an entry. Setting toggles recorded only in
    /// pendingChanges do not count here.
    /// </summary>
    private bool HasPendingPresetChanges()
    {
        return EquipmentWeightChanges.Count > 0 || AmmoWeightChanges.Count > 0 || ChancesWeightChanges.Count > 0  || 
               GenerationWeightChanges.Count > 0 || GenerationWhitelistWeightChanges.Count > 0 ||
               EquipmentAddedItems.Count > 0 || EquipmentRemovedItems.Count > 0 || AmmoAddedItems.Count > 0 || AmmoRemovedItems.Count > 0 || 
               GenerationWhitelistAddedItems.Count > 0 || GenerationWhitelistRemovedItems.Count > 0 ||
               AppearanceWeightChanges.Count > 0 || AppearanceAddedItems.Count > 0 || AppearanceRemovedItems.Count > 0;
    }

    /// <summary>
    /// Empties every pending collection and also Utils.CallerList. Callers run it only after a
    /// successful save, reload or discard, so a failed operation keeps the edits for another
    /// attempt.
    /// </summary>
    private void ClearPendingChanges()
    {
        pendingChanges.Clear();
        EquipmentWeightChanges.Clear();
        EquipmentRemovedItems.Clear();
        EquipmentAddedItems.Clear();
        AmmoWeightChanges.Clear();
        AmmoRemovedItems.Clear();
        AmmoAddedItems.Clear();
        ChancesWeightChanges.Clear();
        GenerationWeightChanges.Clear();
        GenerationWhitelistWeightChanges.Clear();
        GenerationWhitelistRemovedItems.Clear();
        GenerationWhitelistAddedItems.Clear();
        AppearanceAddedItems.Clear();
        AppearanceRemovedItems.Clear();
        AppearanceWeightChanges.Clear();
        Utils.CallerList.Clear();
    }

    /// <summary>
    /// An async void method, because OnLocationChanging cannot await it. It builds one line per
    /// pending entry, using the key for weight dictionaries, and lists additions, removals and
    /// weights per category. Name and enablement lines show the current values in ModConfig.Config,
    /// not the previous ones.
    /// </summary>
    private async void ShowPendingChangesDialog()
    {
        var changeList = new List<string>();

        changeList.AddRange(EquipmentAddedItems.Select(x => "Equipment Added: " + x));
        changeList.AddRange(EquipmentRemovedItems.Select(x => "Equipment Removed: " + x));
        changeList.AddRange(EquipmentWeightChanges.Select(x => "Equipment Weight Changed: " + x.Key));
        
        changeList.AddRange(AmmoAddedItems.Select(x => "Ammo Added: " + x));
        changeList.AddRange(AmmoRemovedItems.Select(x => "Ammo Removed: " + x));
        changeList.AddRange(AmmoWeightChanges.Select(x => "Ammo Weight Changed: " + x.Key));
        
        changeList.AddRange(ChancesWeightChanges.Select(x => "Chance Weight Changed: " + x.Key));
        
        changeList.AddRange(GenerationWeightChanges.Select(x => "Generation Weight Changed: " + x.Key));

        changeList.AddRange(GenerationWhitelistWeightChanges.Select(x => "Generation Whitelist Weight Changed: " + x.Key));
        changeList.AddRange(GenerationWhitelistAddedItems.Select(x => "Generation Whitelist Added: " + x));
        changeList.AddRange(GenerationWhitelistRemovedItems.Select(x => "Generation Whitelist Removed: " + x));

        changeList.AddRange(AppearanceAddedItems.Select(x => "Appearance Added: " + x));
        changeList.AddRange(AppearanceRemovedItems.Select(x => "Appearance Removed: " + x));
        changeList.AddRange(AppearanceWeightChanges.Select(x => "Appearance Weight Changed: " + x.Key));

        if (pendingChanges.Contains("_presetName"))
        {
            changeList.Add("Preset Name Changed: " + ModConfig.Config.PresetName);
        }
        if (pendingChanges.Contains("_presetEnable"))
        {
            changeList.Add($"Preset Enablement Changed: {ModConfig.Config.UsePreset}");
        }
        
        if (!changeList.Any())
        {
            changeList.Add("No pending changes detected.");
        }

        // The dialog receives a prepared list of strings here, whereas RefreshData and
        // ShowPendingChanges pass the pendingChanges set itself.
        var parameters = new DialogParameters<RefreshWarningDialog>
        {
            { x => x.ChangeList, changeList },
            { x => x.ButtonText, "Save Changes" },
            { x => x.Color, Color.Primary }
        };

        var options = new DialogOptions { MaxWidth = MaxWidth.Medium, BackgroundClass = "custom-blur-background" };
        var dialog = await DialogService.ShowAsync<RefreshWarningDialog>("Navigation Blocked: Unsaved Changes", parameters, options);
        var result = await dialog.Result;

        // Any result other than a cancel, including a pattern miss on a null result, leaves the
        // edits pending. Confirming runs the same SaveData as the Save button.
        if (result is { Canceled: false })
        {
            await SaveData();
        }
    }

    /// <summary>
    /// Releases the navigation handler and removes this layout from _apps under the same lock the
    /// constructor and TriggerUIRefresh use, so a refresh snapshot never includes a disposed layout
    /// after this returns.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        _locationChangingRegistration?.Dispose();
        lock (_apps) _apps.Remove(this);
    }

    /// <summary>
    /// Dark palette and font stack passed to MudThemeProvider. The render always sets IsDarkMode to
    /// true, so PaletteDark is the palette used.
    /// </summary>
    private MudTheme APBSThemeAdjustments = new MudTheme()
    {
        PaletteDark = new PaletteDark()
        {
            Primary        = "#f59e0b",
            PrimaryDarken  = "#ea6c0a",
            PrimaryLighten = "#fb923c",
            Secondary      = "#2dd4bf",
            SecondaryDarken = "#1aab96",
            SecondaryLighten = "#5eead4",
            Tertiary       = "#d6a85f",
            TertiaryDarken = "#d97706",
            TertiaryLighten= "#fde68a",
            Background            = "#0c0e10",
            Surface               = "#13171b",
            ActionDisabled        = "#4b5563",
            ActionDisabledBackground = "#1f2328",
            AppbarBackground      = "#0a0c0e",
            DrawerBackground      = "#0a0c0e",
            TextPrimary           = "#f5f3f0",
            TextSecondary         = "#9ca3af",
            ActionDefault         = "#6b7280",
            Divider               = "#1f2328",
            TableLines            = "#1f2328",
            LinesDefault          = "#1f2328",
            Info                  = "#0e9488",
            Success               = "#059669",
            Warning               = "#d97706",
            Error                 = "#dc2626",
            DrawerIcon            = "#9ca3af",
            DrawerText            = "#d1d5db",
        },
        Typography = new MudBlazor.Typography()
        {
            Default = new MudBlazor.DefaultTypography
            {
                FontFamily = new[] { "Open Sans", "Roboto", "sans-serif" }
            }
        }
    };

    /// <summary>
    /// Static entry point for code outside a layout. It sets the shared flag and then re-renders
    /// every live session so each one picks up the new state.
    /// </summary>
    public static void EnableUnsavedChangesButton()
    {
        _unsavedChanges = true;
        TriggerUIRefresh();
    }

    /// <summary>
    /// Every live layout, guarded by locking on the set itself.
    /// </summary>
    private static readonly HashSet<MainLayout> _apps = new();

    /// <summary>
    /// Every live layout (one a browser session) is kept until it is disposed. The static refresh
    /// helpers update them all, since every session shows the same static state.
    /// </summary>
    public MainLayout()
    {
        lock (_apps) _apps.Add(this);
    }

    /// <summary>
    /// Each layout re-renders on its own session's dispatcher, which the caller may not be on.
    /// </summary>
    public static void TriggerUIRefresh()
    {
        MainLayout[] apps;
        // Copies the set under the lock and iterates the copy, so layouts created or disposed
        // during the loop cannot disturb the enumeration.
        lock (_apps) apps = _apps.ToArray();
        foreach (var app in apps)
        {
            // InvokeAsync moves StateHasChanged onto that layout's own dispatcher. The returned
            // task is discarded, so a failure in one session neither stops the loop nor reaches
            // the caller.
            _ = app.InvokeAsync(app.StateHasChanged);
        }
    }

    private IDisposable _locationChangingRegistration;
    private bool _drawerOpen;
    /// <summary>
    /// Per instance, unlike most state here. It is set from save and reload results and from
    /// RefreshPage, and it drives both raid overlays.
    /// </summary>
    public bool _isInRaid;
    private bool _isAuthenticated;
    private string _authCode;
    private bool _authFailed;
    
    /// <summary>
    /// Bound to the Menu button. The OpenChanged callback covers closes made by the drawer itself.
    /// </summary>
    private void DrawerToggle() => _drawerOpen = !_drawerOpen;

    /// <summary>
    /// Saves everything in order: set the busy flag, apply preset edits to the loaded tier data if
    /// any exist, write through ModConfig.SaveConfig, then report the result. Pending collections
    /// are cleared only on Success. For InRaid, ActiveProcess, other results or exceptions they
    /// stay intact, so the save can be retried.
    /// </summary>
    private async Task SaveData()
    {
        try
        {
            _isSaving = true;
            // Renders before the first await so the Save button appears disabled while the save
            // runs.
            StateHasChanged();
            
            bool presetFilesChanged = false;
            // Read before ApplyPresetChanges runs, although that method only touches the per-item
            // collections and never these two pendingChanges entries.
            bool presetNameOrFolderChanged = HasPendingPresetNameOrFolderChange();

            // presetFilesChanged tells SaveConfig whether the tier data was just modified. The
            // second flag reports name or enablement edits separately.
            if (HasPendingPresetChanges())
            {
                ApplyPresetChanges();
                presetFilesChanged = true;
            }
            
            var result = await ModConfig.SaveConfig(presetFilesChanged, presetNameOrFolderChanged);
            StateHasChanged();

            switch (result)
            {
                case ConfigOperationResult.Success:
                    Snackbar.Add("Config saved successfully.", Severity.Info, config => config.ShowCloseIcon = false);
                    // Checked again after ApplyPresetChanges. That method only removes weight
                    // entries whose items stay in an added set, so this check is still true
                    // whenever preset edits were just written.
                    if (HasPendingPresetChanges())
                    {
                        OnPresetSaved?.Invoke();
                        OnPresetChanged?.Invoke();
                    }
                    ClearPendingChanges();
                    _unsavedChanges = false;
                    _isInRaid = false;
                    break;

                // A raid blocks the save. Setting _isInRaid shows the overlays in this session
                // only.
                case ConfigOperationResult.InRaid:
                    Snackbar.Add("Someone is in raid. No changes made.", Severity.Error, config => config.ShowCloseIcon = false);
                    _isInRaid = true;
                    break;

                case ConfigOperationResult.ActiveProcess:
                    Snackbar.Add("Another process is already running.", Severity.Warning, config => config.ShowCloseIcon = false);
                    break;
                default:
                    Snackbar.Add("Config failed to save.", Severity.Error, config => config.ShowCloseIcon = false);
                    break;
            }
        }
        catch (Exception ex)
        {
            // Exceptions from applying or saving are shown as a snackbar instead of escaping the
            // click handler. Pending collections stay untouched.
            Snackbar.Add($"Unexpected error: {ex.Message}", Severity.Error, config => config.ShowCloseIcon = false);
        }
        finally
        {
            // Runs on every path so the Save button is enabled again, even after an exception.
            _isSaving = false;
            StateHasChanged();
        }
    }

    /// <summary>
    /// With unsaved work, either the flag or a non-empty pendingChanges, this only asks for
    /// confirmation and routes a confirmed reload through DiscardChangesAndReload, returning
    /// without reloading itself. Without unsaved work it reloads directly and reports the result
    /// the same way SaveData does.
    /// </summary>
    private async Task RefreshData()
    {
        if (_unsavedChanges || pendingChanges.Count > 0)
        {
            string message;
            // Builds the dialog title. For example, a count of 3 gives "You have 3 unsaved
            // changes.", 1 gives "1 unsaved change", and 0 (the flag set with no names) gives
            // "unsaved changes".
            switch (pendingChanges.Count)
            {
                case 0:
                    message = "unsaved changes";
                    break;
                case 1:
                    message = "1 unsaved change";
                    break;
                default:
                    message = $"{pendingChanges.Count} unsaved changes";
                    break;
            }
 
            // The live pendingChanges set is passed, not a copy.
            var parameters = new DialogParameters<RefreshWarningDialog>
            {
                { x => x.ChangeHashSet, pendingChanges },
                { x => x.ButtonText, "Reload Anyway" },
                { x => x.Color, Color.Primary }
            };

            var options = new DialogOptions
                { MaxWidth = MaxWidth.Medium, BackgroundClass = "custom-blur-background" };
            
            var dialog = await DialogService.ShowAsync<RefreshWarningDialog>("You have " + message + ".", parameters, options);
            var result = await dialog.Result;
 
            if (result is { Canceled: false })
            {
                await DiscardChangesAndReload();
            }
 
            // Returns whether or not the dialog was confirmed, so the direct reload below runs
            // only when nothing was pending.
            return;
        }

        try
        {
            _isReloading = true;
            StateHasChanged();

            // On Success the pending collections are cleared as well, even though none were
            // pending on entry, so leftover per-item entries are dropped too.
            var result = await ModConfig.ReloadConfig();
            StateHasChanged();

            switch (result)
            {
                case ConfigOperationResult.Success:
                    Snackbar.Add("Config reloaded successfully.", Severity.Info,
                        cfg => cfg.ShowCloseIcon = false);
                    _isInRaid = false;
                    _unsavedChanges = false;
                    ClearPendingChanges();
                    break;

                case ConfigOperationResult.InRaid:
                    Snackbar.Add("Someone is in raid. No changes made.", Severity.Error,
                        cfg => cfg.ShowCloseIcon = false);
                    _isInRaid = true;
                    break;

                case ConfigOperationResult.ActiveProcess:
                    Snackbar.Add("Another process is already running.", Severity.Warning,
                        cfg => cfg.ShowCloseIcon = false);
                    break;
                default:
                    Snackbar.Add("Config failed to reload.", Severity.Error, cfg => cfg.ShowCloseIcon = false);
                    break;
            }
        }
        catch (Exception ex)
        {
            Snackbar.Add($"Unexpected error: {ex.Message}", Severity.Error, cfg => cfg.ShowCloseIcon = false);
        }
        finally
        {
            _isReloading = false;
            StateHasChanged();
        }
    }

    /// <summary>
    /// Read-only view of pendingChanges, opened from the bottom-bar button. ShowCancel is false and
    /// the result is not awaited, so closing the dialog has no effect. The title follows the same
    /// count wording as RefreshData, for example "You have 2 changes.".
    /// </summary>
    private async Task ShowPendingChanges()
    {
        string message;
        switch (pendingChanges.Count)
        {
            case 0:
                message = "changes";
                break;
            case 1:
                message = "1 change";
                break;
            default:
                message = $"{pendingChanges.Count} changes";
                break;
        }
 
        var parameters = new DialogParameters<RefreshWarningDialog>
        {
            { x => x.ChangeHashSet, pendingChanges },
            { x => x.ButtonText, "OK" },
            { x => x.ShowCancel, false },
            { x => x.Color, Color.Primary }
        };

        var options = new DialogOptions { MaxWidth = MaxWidth.Medium, BackgroundClass = "custom-blur-background" };
        
       await DialogService.ShowAsync<RefreshWarningDialog>("You have " + message + ".", parameters, options);
    }
    
    /// <summary>
    /// Reloads after the user agreed to lose edits. It differs from the direct reload only in its
    /// snackbar text and in being reached through the dialog.
    /// </summary>
    private async Task DiscardChangesAndReload()
    {
        string changeCount;
        // The count is taken before reloading because ClearPendingChanges empties the set on
        // success. With 2 entries the message reads "2 changes discarded and config reloaded."
        switch (pendingChanges.Count)
        {
            case 0:
                changeCount = "changes";
                break;
            case 1:
                changeCount = "1 change";
                break;
            default:
                changeCount = $"{pendingChanges.Count} changes";
                break;
        }
 
        try
        {
            _isReloading = true;
            StateHasChanged();

            var result = await ModConfig.ReloadConfig();

            switch (result)
            {
                case ConfigOperationResult.Success:
                    _isInRaid = false;
                    Snackbar.Add(changeCount + " discarded and config reloaded.", Severity.Warning, cfg => cfg.ShowCloseIcon = false);
                    ClearPendingChanges();
                    _unsavedChanges = false;
                    break;

                case ConfigOperationResult.InRaid:
                    Snackbar.Add("Someone is in raid. No changes made.", Severity.Error, cfg => cfg.ShowCloseIcon = false);
                    _isInRaid = true;
                    break;

                case ConfigOperationResult.ActiveProcess:
                    Snackbar.Add("Another process is already running.", Severity.Warning, cfg => cfg.ShowCloseIcon = false);
                    break;
                default:
                    Snackbar.Add("Config failed to reload.", Severity.Error, cfg => cfg.ShowCloseIcon = false);
                    break;
            }
        }
        catch (Exception ex)
        {
            Snackbar.Add($"Unexpected error: {ex.Message}", Severity.Error, cfg => cfg.ShowCloseIcon = false);
        }
        finally
        {
            _isReloading = false;
            StateHasChanged();
        }
    }
    
    /// <summary>
    /// Re-reads the raid status and re-renders, so the overlays disappear once nobody is in raid.
    /// Nothing is saved or reloaded here.
    /// </summary>
    private void RefreshPage()
    {
        _isInRaid = RaidInformation.IsInRaid;
        StateHasChanged();
    }

    /// <summary>
    /// Replays every pending preset edit into tiers 1 through 7 of DataLoader.AllTierDataClean.
    /// Each call gets the tier number as text, which the key parsers compare against the key's
    /// "Tier{n}" prefix. Generation whitelist and weight edits are applied inside
    /// ApplyChancesChangesToTier.
    /// </summary>
    private void ApplyPresetChanges()
    {
        ApplyEquipmentChangesToTier(DataLoader.AllTierDataClean.Tiers[1].EquipmentData, "1");
        ApplyEquipmentChangesToTier(DataLoader.AllTierDataClean.Tiers[2].EquipmentData, "2");
        ApplyEquipmentChangesToTier(DataLoader.AllTierDataClean.Tiers[3].EquipmentData, "3");
        ApplyEquipmentChangesToTier(DataLoader.AllTierDataClean.Tiers[4].EquipmentData, "4");
        ApplyEquipmentChangesToTier(DataLoader.AllTierDataClean.Tiers[5].EquipmentData, "5");
        ApplyEquipmentChangesToTier(DataLoader.AllTierDataClean.Tiers[6].EquipmentData, "6");
        ApplyEquipmentChangesToTier(DataLoader.AllTierDataClean.Tiers[7].EquipmentData, "7");
        ApplyAmmoChangesToTier(DataLoader.AllTierDataClean.Tiers[1].AmmoData, "1");
        ApplyAmmoChangesToTier(DataLoader.AllTierDataClean.Tiers[2].AmmoData, "2");
        ApplyAmmoChangesToTier(DataLoader.AllTierDataClean.Tiers[3].AmmoData, "3");
        ApplyAmmoChangesToTier(DataLoader.AllTierDataClean.Tiers[4].AmmoData, "4");
        ApplyAmmoChangesToTier(DataLoader.AllTierDataClean.Tiers[5].AmmoData, "5");
        ApplyAmmoChangesToTier(DataLoader.AllTierDataClean.Tiers[6].AmmoData, "6");
        ApplyAmmoChangesToTier(DataLoader.AllTierDataClean.Tiers[7].AmmoData, "7");
        ApplyChancesChangesToTier(DataLoader.AllTierDataClean.Tiers[1].ChancesData, "1");
        ApplyChancesChangesToTier(DataLoader.AllTierDataClean.Tiers[2].ChancesData, "2");
        ApplyChancesChangesToTier(DataLoader.AllTierDataClean.Tiers[3].ChancesData, "3");
        ApplyChancesChangesToTier(DataLoader.AllTierDataClean.Tiers[4].ChancesData, "4");
        ApplyChancesChangesToTier(DataLoader.AllTierDataClean.Tiers[5].ChancesData, "5");
        ApplyChancesChangesToTier(DataLoader.AllTierDataClean.Tiers[6].ChancesData, "6");
        ApplyChancesChangesToTier(DataLoader.AllTierDataClean.Tiers[7].ChancesData, "7");
        ApplyAppearanceChangesToTier(DataLoader.AllTierDataClean.Tiers[1].AppearanceData, "1");
        ApplyAppearanceChangesToTier(DataLoader.AllTierDataClean.Tiers[2].AppearanceData, "2");
        ApplyAppearanceChangesToTier(DataLoader.AllTierDataClean.Tiers[3].AppearanceData, "3");
        ApplyAppearanceChangesToTier(DataLoader.AllTierDataClean.Tiers[4].AppearanceData, "4");
        ApplyAppearanceChangesToTier(DataLoader.AllTierDataClean.Tiers[5].AppearanceData, "5");
        ApplyAppearanceChangesToTier(DataLoader.AllTierDataClean.Tiers[6].AppearanceData, "6");
        ApplyAppearanceChangesToTier(DataLoader.AllTierDataClean.Tiers[7].AppearanceData, "7");
    }

    /// <summary>
    /// Maps the slot segment of an equipment key to its enum value. Lookup uses the default
    /// case-sensitive comparer, and a key whose slot text is not listed is skipped without error.
    /// </summary>
    private static readonly Dictionary<string, ApbsEquipmentSlots> _stringToSlot = new()
    {
        { "Headwear", ApbsEquipmentSlots.Headwear },
        { "Earpiece", ApbsEquipmentSlots.Earpiece },
        { "FaceCover", ApbsEquipmentSlots.FaceCover },
        { "ArmorVest", ApbsEquipmentSlots.ArmorVest },
        { "Eyewear", ApbsEquipmentSlots.Eyewear },
        { "ArmBand", ApbsEquipmentSlots.ArmBand },
        { "TacticalVest", ApbsEquipmentSlots.TacticalVest },
        { "Pockets", ApbsEquipmentSlots.Pockets },
        { "Backpack", ApbsEquipmentSlots.Backpack },
        { "SecuredContainer", ApbsEquipmentSlots.SecuredContainer },
        { "FirstPrimaryWeapon_LongRange", ApbsEquipmentSlots.FirstPrimaryWeapon_LongRange },
        { "FirstPrimaryWeapon_ShortRange", ApbsEquipmentSlots.FirstPrimaryWeapon_ShortRange },
        { "SecondPrimaryWeapon_LongRange", ApbsEquipmentSlots.SecondPrimaryWeapon_LongRange },
        { "SecondPrimaryWeapon_ShortRange", ApbsEquipmentSlots.SecondPrimaryWeapon_ShortRange },
        { "Holster", ApbsEquipmentSlots.Holster },
        { "Scabbard", ApbsEquipmentSlots.Scabbard },
        { "ArmouredRig", ApbsEquipmentSlots.ArmouredRig }
    };
    
    /// <summary>
    /// Walks every public property of EquipmentTierData, one per bot. For each bot it runs
    /// removals, then additions, then the remaining weight changes, with every key filtered to this
    /// tier and bot. That order means an added item gets its pending weight, or 1 if none is
    /// pending, and a plain weight change for an existing id sets or creates that entry.
    /// </summary>
    private void ApplyEquipmentChangesToTier(EquipmentTierData tier, string tierIndex)
    {
        foreach (var property in typeof(EquipmentTierData).GetProperties())
        {
            var botName = property.Name;
            // Every property of EquipmentTierData must hold an ApbsEquipmentBot, because the cast
            // throws for any other type.
            var botData = (ApbsEquipmentBot)property.GetValue(tier);

            void ApplyToEquipment(string key, Action<Dictionary<MongoId, double>, MongoId> action)
            {
                // For example, "Tier3_Bot_FirstPrimaryWeapon_LongRange_id1" splits into five
                // parts: tier "Tier3", bot "Bot", slot "FirstPrimaryWeapon_LongRange" rejoined
                // from the middle parts, and id "id1". Keys with fewer than four parts are
                // ignored.
                var parts = key.Split('_');

                if (parts.Length < 4)
                    return;

                var tierStr  = parts[0];
                var bot      = parts[1];
                var slotStr  = string.Join("_", parts[2..^1]); // everything between bot and id
                var id       = parts[^1];                      // last part is always id

                if (!tierStr.Equals("Tier" + tierIndex, StringComparison.OrdinalIgnoreCase))
                    return;
                if (!bot.Equals(botName, StringComparison.OrdinalIgnoreCase))
                    return;
                if (!_stringToSlot.TryGetValue(slotStr, out var slot))
                    return;

                var slotDict = botData.Equipment;
                // A missing slot dictionary is created before the action runs, so even a removal
                // aimed at an absent slot leaves an empty dictionary behind.
                if (!slotDict.TryGetValue(slot, out var items))
                {
                    items = new Dictionary<MongoId, double>();
                    slotDict[slot] = items;
                }

                action(items, new MongoId(id));
            }

            // Removals run first, so an id found in both the removed and added sets ends up
            // present.
            foreach (var item in EquipmentRemovedItems)
            {
                ApplyToEquipment(item, (items, id) => { items.Remove(id); });
            }

            // The weight key is removed once it has been used, so the later weight pass does not
            // write the same value again.
            foreach (var item in EquipmentAddedItems)
            {
                var weightKey = item + "_weight";
                ApplyToEquipment(item, (items, id) =>
                {
                    items[id] = EquipmentWeightChanges.TryGetValue(weightKey, out var weight) ? weight : 1d;
                    EquipmentWeightChanges.Remove(weightKey);
                });
            }

            // Iterates a snapshot of the dictionary. Only keys ending in "_weight" are applied,
            // with the suffix stripped to get back the item key.
            foreach (var kvp in EquipmentWeightChanges.ToList())
            {
                if (kvp.Key.EndsWith("_weight"))
                {
                    var baseKey = kvp.Key[..^"_weight".Length];
                    ApplyToEquipment(baseKey, (items, id) => { items[id] = kvp.Value; });
                }
            }
        }
    }

    /// <summary>
    /// Mirrors the equipment method for ammo. The third key segment is used as a dictionary key
    /// without any lookup table, so any text creates or targets an entry under that bot.
    /// </summary>
    private void ApplyAmmoChangesToTier(AmmoTierData tier, string tierIndex)
    {
        foreach (var property in typeof(AmmoTierData).GetProperties())
        {
            var botName = property.Name;
            // Every property of AmmoTierData must hold a dictionary of ammo-type keys to id
            // weights, or the cast throws.
            var botData = (Dictionary<string, Dictionary<MongoId, double>>)property.GetValue(tier);

            void ApplyToAmmo(string key, Action<Dictionary<MongoId, double>, MongoId> action)
            {
                var parts = key.Split('_');

                if (parts.Length < 4)
                    return;

                var tierStr = parts[0];
                var bot = parts[1];
                var ammoType = string.Join("_", parts[2..^1]); // ammoType may contain underscores
                var id = parts[^1]; // id is always last

                if (!tierStr.Equals("Tier" + tierIndex, StringComparison.OrdinalIgnoreCase))
                    return;
                if (!bot.Equals(botName, StringComparison.OrdinalIgnoreCase))
                    return;

                // A missing ammo-type dictionary is created first, so removals aimed at an unknown
                // type leave an empty entry.
                if (!botData.TryGetValue(ammoType, out var items))
                {
                    items = new Dictionary<MongoId, double>();
                    botData[ammoType] = items;
                }

                action(items, new MongoId(id));
            }

            foreach (var item in AmmoRemovedItems)
            {
                ApplyToAmmo(item, (items, id) => { items.Remove(id); });
            }


            foreach (var item in AmmoAddedItems)
            {
                var weightKey = item + "_weight";
                ApplyToAmmo(item, (items, id) =>
                {
                    items[id] = AmmoWeightChanges.TryGetValue(weightKey, out var weight) ? weight : 1d;
                    AmmoWeightChanges.Remove(weightKey);
                });
            }

            foreach (var kvp in AmmoWeightChanges.ToList())
            {
                if (kvp.Key.EndsWith("_weight"))
                {
                    var baseKey = kvp.Key[..^"_weight".Length];
                    ApplyToAmmo(baseKey, (items, id) => { items[id] = kvp.Value; });
                }
            }
        }
    }

    /// <summary>
    /// For each bot property of ChancesTierData, applies chance weights to every dictionary-valued
    /// ApbsChances property except Generation, then handles the generation items. For each
    /// generation item it applies whitelist additions and removals, then whitelist weights, then
    /// rewrites weight indices 0 through 7. Bots with no chances data, or no generation items, are
    /// skipped.
    /// </summary>
    private static void ApplyChancesChangesToTier(ChancesTierData tierData, string tier)
    {
        foreach (var botProperty in typeof(ChancesTierData).GetProperties())
        {
            var botType = botProperty.Name;
            var botData = botProperty.GetValue(tierData) as BotChancesData;

            if (botData?.Chances is null)
                continue;

            var chances = botData.Chances;

            // ── Chances ──────────────────────────────────────────────────────────
            foreach (var catProperty in typeof(ApbsChances).GetProperties()
                         .Where(p => !p.Name.Equals("Generation", StringComparison.OrdinalIgnoreCase)))
            {
                // Only properties that implement IDictionary are edited. Other category properties
                // are passed over.
                if (catProperty.GetValue(chances) is not System.Collections.IDictionary dict)
                    continue;

                ApplyDictChanges(dict, catProperty.Name, ChancesWeightChanges, "_chancesWeight");
            }

            // ── Generation ────────────────────────────────────────────────────────
            var items = chances.Generation?.Items;
            if (items is null)
                continue;

            foreach (var itemProperty in typeof(ApbsGenerationWeightingItems).GetProperties())
            {
                if (itemProperty.GetValue(items) is not ApbsGenerationData genData)
                    continue;

                var itemKey = itemProperty.Name;

                // Surgical add/remove — targeted to this bot + key
                foreach (var rawKey in GenerationWhitelistAddedItems.Concat(GenerationWhitelistRemovedItems))
                {
                    // Splitting with a limit of 4 keeps underscores inside the id.
                    // "Tier2_Bot_Item_a_b" gives the id "a_b". Tier, bot and item key must match
                    // exactly, including case.
                    var keyParts = rawKey.Split('_', 4);
                    if (keyParts.Length != 4 || keyParts[0] != "Tier" + tier || keyParts[1] != botType || keyParts[2] != itemKey) continue;

                    var itemId = keyParts[3];
                    var mongoId = new MongoId(itemId);

                    // The added set is checked first, so a key in both sets is treated as an
                    // addition. An added id takes its pending "_generationWeight" value, which is
                    // then consumed, or 1 otherwise.
                    if (GenerationWhitelistAddedItems.Contains(rawKey))
                    {
                        if (GenerationWhitelistWeightChanges.TryGetValue(rawKey + "_generationWeight", out var addW))
                        {
                            genData.Whitelist[mongoId] = addW;
                            GenerationWhitelistWeightChanges.Remove(rawKey + "_generationWeight");
                        }
                        else
                        {
                            genData.Whitelist[mongoId] = 1;
                        }
                    }
                    else if (GenerationWhitelistRemovedItems.Contains(rawKey))
                    {
                        genData.Whitelist.Remove(mongoId);
                    }
                }

                // Whitelist weight changes
                ApplyDictChanges(genData.Whitelist, itemKey, GenerationWhitelistWeightChanges, "_generationWeight");

                // Weights (indices 0–7) — always full, no add/remove concept
                for (var i = 0; i < 8; i++)
                {
                    // For example, tier "2", bot "Bot", item "Item" and i = 3 give
                    // "Tier2_Bot_Item_3". A pending change wins, otherwise the current weight is
                    // kept, and a missing index is written as 0.
                    var key = $"Tier{tier}_{botType}_{itemKey}_{i}";
                    var weight = GenerationWeightChanges.TryGetValue(key, out var changed)
                        ? changed
                        : genData.Weights.TryGetValue(i, out var current) ? current : 0;

                    // Every index from 0 to 7 is written on each save, so an item without those
                    // entries gains them with value 0.
                    genData.Weights[i] = weight;
                }
            }

            // Shared by chances and whitelist updates. It strips the suffix, splits the rest into
            // four parts, keeps entries for this tier and bot whose third part matches dictName
            // ignoring case, and writes the value under the id. Unlike the equipment path, the
            // tier and bot checks here are case-sensitive.
            void ApplyDictChanges(
                System.Collections.IDictionary       dict,
                string                               dictName,
                IEnumerable<KeyValuePair<string, double>> changes,
                string suffix = "")
            {
                foreach (var kvp in changes)
                {
                    var key = kvp.Key;
                    // For example, "Tier1_Bot_Cat_id9_chancesWeight" becomes "Tier1_Bot_Cat_id9".
                    // The id is then "id9" and the value goes into the dictionary named Cat.
                    if (!string.IsNullOrEmpty(suffix) && key.EndsWith(suffix))
                        key = key[..^suffix.Length];

                    var parts = key.Split('_', 4);
                    if (parts.Length != 4 || parts[0] != "Tier" + tier || parts[1] != botType)
                        continue;

                    var chanceKey = parts[2];
                    var itemId = parts[3];

                    if (!string.Equals(dictName, chanceKey, StringComparison.OrdinalIgnoreCase))
                        continue;

                    // Dictionaries keyed by MongoId get a converted id, and any other dictionary
                    // is written with the raw string key.
                    if (dict is System.Collections.Generic.Dictionary<MongoId, double>)
                    {
                        dict[new MongoId(itemId)] = kvp.Value;
                    }
                    else
                    {
                        dict[itemId] = kvp.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike the other appliers, this one does not iterate bot properties. It parses the bot
    /// segment itself to choose a base side or a season and side. Removals run first, then
    /// additions with their pending weight or 1, then weight changes, which update only ids already
    /// present.
    /// </summary>
    private void ApplyAppearanceChangesToTier(AppearanceTierData tierData, string tierIndex)
    {

        // Step 1 — removals
        foreach (var key in AppearanceRemovedItems)
            ApplyAppearanceKey(key, (dict, id) => dict.Remove(id));

        // Step 2 — additions
        foreach (var key in AppearanceAddedItems)
            ApplyAppearanceKey(key, (dict, id) =>
            {
                // The weight entry for an added id is consumed so Step 3 does not apply it again.
                dict[id] = AppearanceWeightChanges.TryGetValue(key + "_weight", out var w) ? w : 1;
                AppearanceWeightChanges.Remove(key + "_weight");
            });

        // Step 3 — weight changes for existing items
        foreach (var kvp in AppearanceWeightChanges.ToList())
        {
            if (!kvp.Key.EndsWith("_weight")) continue;
            var baseKey = kvp.Key[..^"_weight".Length];
            ApplyAppearanceKey(baseKey, (dict, id) =>
            {
                // The ContainsKey check stops a stray weight change from creating an appearance
                // entry, unlike the equipment and ammo weight passes.
                if (dict.ContainsKey(id))
                    dict[id] = kvp.Value;
            });
        }

        void ApplyAppearanceKey(string key, Action<Dictionary<MongoId, double>, MongoId> action)
        {
            // The id is parts[3], so any fifth or later segment is ignored. The tier check ignores
            // case, but the side names below must match exactly.
            var parts = key.Split('_');
            if (parts.Length < 4) return;

            var tierStr  = parts[0];
            var botType  = parts[1];
            var slot     = parts[2]; // Body, Feet, Hands, Head, Voice
            var id       = parts[3];

            if (!tierStr.Equals("Tier" + tierIndex, StringComparison.OrdinalIgnoreCase)) return;
            // Voice keys are skipped, so voice edits never reach the tier data here.
            if (slot.Equals("voice", StringComparison.OrdinalIgnoreCase)) return;

            var mongoId = new MongoId(id);
            Dictionary<MongoId, double>? dict = null;

            // A hyphen marks a season key. Splitting with a limit of 2 sends "Summer-PmcUsec" to
            // season "Summer", matched in lowercase, and side "PmcUsec". An unknown season or side
            // leaves the key unapplied.
            if (botType.Contains("-"))
            {
                // Season appearance: e.g. "Summer-PmcUsec"
                var seasonParts = botType.Split('-', 2);
                var seasonName  = seasonParts[0];
                var pmcSide     = seasonParts[1]; // "PmcUsec" or "PmcBear"

                var seasonData = seasonName.ToLower() switch
                {
                    "springearly" => tierData.SpringEarly,
                    "spring"      => tierData.Spring,
                    "summer"      => tierData.Summer,
                    "autumn"      => tierData.Autumn,
                    "winter"      => tierData.Winter,
                    _             => null
                };

                if (seasonData is null) return;

                var pmcData = pmcSide switch
                {
                    "PmcUsec" => seasonData.PmcUsec,
                    "PmcBear" => seasonData.PmcBear,
                    _         => null
                };

                if (pmcData is null) return;

                // Edits go only to the first outfit returned by the side's Values. An empty outfit
                // collection drops the key.
                var firstOutfit = pmcData.Values.FirstOrDefault();
                if (firstOutfit is null) return;

                dict = slot.ToLower() switch
                {
                    "body"  => firstOutfit.Body,
                    "feet"  => firstOutfit.Feet,
                    "hands" => firstOutfit.Hands,
                    "head"  => firstOutfit.Head,
                    _       => null
                };
            }
            else
            {
                // Base appearance: e.g. "PmcUsec" or "PmcBear"
                var pmcData = botType switch
                {
                    "PmcUsec" => tierData.PmcUsec,
                    "PmcBear" => tierData.PmcBear,
                    _         => null
                };

                if (pmcData is null) return;

                var firstOutfit = pmcData.Values.FirstOrDefault();
                if (firstOutfit is null) return;

                dict = slot.ToLower() switch
                {
                    "body"  => firstOutfit.Body,
                    "feet"  => firstOutfit.Feet,
                    "hands" => firstOutfit.Hands,
                    "head"  => firstOutfit.Head,
                    _       => null
                };
            }

            // A slot other than body, feet, hands or head leaves dict null, so the action is
            // skipped.
            if (dict is not null)
                action(dict, mongoId);
        }
    }
}
