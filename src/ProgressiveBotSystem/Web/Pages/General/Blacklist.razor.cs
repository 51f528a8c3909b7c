/*
 * Backs a Blazor page, routed under MainLayout, for editing item blacklists split into five
 * categories (weapon, equipment, ammo, attachment, clothing) and seven tiers each. Each category
 * and tier pair has a string holder for entry text and a property that reads the matching list
 * from ModConfig.Blacklist. CanAddMongoIDToList checks a candidate value against one of those
 * lists and shows snackbar errors, but does not change the list. OnChipClosed removes an entry
 * from the list it is given. Because the list properties point straight at ModConfig, both add and
 * remove act on the shared config lists, not on copies held by the page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.General;
using Utils = ProgressiveBotSystem.Web.Core.Utils;
#pragma warning disable CA1416

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/blacklisting")]
public partial class Blacklist : ComponentBase
{
    /// <summary>
    /// Supplied by the enclosing layout as a cascading value rather than set by a parent attribute.
    /// </summary>
    [CascadingParameter] public MainLayout Layout { get; set; }
    /// <summary>
    /// Injected snackbar service, used only by CanAddMongoIDToList to report rejected values.
    /// </summary>
    [Inject] private ISnackbar Snackbar { get; set; }
    /// <summary>
    /// Entry text holders, one per category and tier, giving 5 × 7 = 35 strings. Each starts as an
    /// empty string, so it is non-null until something assigns null.
    /// </summary>
    private string _tier1WeaponBlacklistEntryHolder { get; set; } = "";
    private string _tier2WeaponBlacklistEntryHolder { get; set; } = "";
    private string _tier3WeaponBlacklistEntryHolder { get; set; } = "";
    private string _tier4WeaponBlacklistEntryHolder { get; set; } = "";
    private string _tier5WeaponBlacklistEntryHolder { get; set; } = "";
    private string _tier6WeaponBlacklistEntryHolder { get; set; } = "";
    private string _tier7WeaponBlacklistEntryHolder { get; set; } = "";
    private string _tier1EquipmentBlacklistEntryHolder { get; set; } = "";
    private string _tier2EquipmentBlacklistEntryHolder { get; set; } = "";
    private string _tier3EquipmentBlacklistEntryHolder { get; set; } = "";
    private string _tier4EquipmentBlacklistEntryHolder { get; set; } = "";
    private string _tier5EquipmentBlacklistEntryHolder { get; set; } = "";
    private string _tier6EquipmentBlacklistEntryHolder { get; set; } = "";
    private string _tier7EquipmentBlacklistEntryHolder { get; set; } = "";
    private string _tier1AmmoBlacklistEntryHolder { get; set; } = "";
    private string _tier2AmmoBlacklistEntryHolder { get; set; } = "";
    private string _tier3AmmoBlacklistEntryHolder { get; set; } = "";
    private string _tier4AmmoBlacklistEntryHolder { get; set; } = "";
    private string _tier5AmmoBlacklistEntryHolder { get; set; } = "";
    private string _tier6AmmoBlacklistEntryHolder { get; set; } = "";
    private string _tier7AmmoBlacklistEntryHolder { get; set; } = "";
    private string _tier1AttachmentBlacklistEntryHolder { get; set; } = "";
    private string _tier2AttachmentBlacklistEntryHolder { get; set; } = "";
    private string _tier3AttachmentBlacklistEntryHolder { get; set; } = "";
    private string _tier4AttachmentBlacklistEntryHolder { get; set; } = "";
    private string _tier5AttachmentBlacklistEntryHolder { get; set; } = "";
    private string _tier6AttachmentBlacklistEntryHolder { get; set; } = "";
    private string _tier7AttachmentBlacklistEntryHolder { get; set; } = "";
    private string _tier1ClothingBlacklistEntryHolder { get; set; } = "";
    private string _tier2ClothingBlacklistEntryHolder { get; set; } = "";
    private string _tier3ClothingBlacklistEntryHolder { get; set; } = "";
    private string _tier4ClothingBlacklistEntryHolder { get; set; } = "";
    private string _tier5ClothingBlacklistEntryHolder { get; set; } = "";
    private string _tier6ClothingBlacklistEntryHolder { get; set; } = "";
    private string _tier7ClothingBlacklistEntryHolder { get; set; } = "";
    /// <summary>
    /// Expression-bodied, so every read fetches the list from ModConfig.Blacklist at that moment.
    /// Changes made through these properties mutate the config lists in place, and if ModConfig
    /// swaps in a new list object, the next read returns the new one.
    /// </summary>
    private List<string> _blacklistTier1Weapon => ModConfig.Blacklist.WeaponBlacklist.Tier1Blacklist;
    private List<string> _blacklistTier2Weapon => ModConfig.Blacklist.WeaponBlacklist.Tier2Blacklist;
    private List<string> _blacklistTier3Weapon => ModConfig.Blacklist.WeaponBlacklist.Tier3Blacklist;
    private List<string> _blacklistTier4Weapon => ModConfig.Blacklist.WeaponBlacklist.Tier4Blacklist;
    private List<string> _blacklistTier5Weapon => ModConfig.Blacklist.WeaponBlacklist.Tier5Blacklist;
    private List<string> _blacklistTier6Weapon => ModConfig.Blacklist.WeaponBlacklist.Tier6Blacklist;
    private List<string> _blacklistTier7Weapon => ModConfig.Blacklist.WeaponBlacklist.Tier7Blacklist;
    private List<string> _blacklistTier1Equipment => ModConfig.Blacklist.EquipmentBlacklist.Tier1Blacklist;
    private List<string> _blacklistTier2Equipment => ModConfig.Blacklist.EquipmentBlacklist.Tier2Blacklist;
    private List<string> _blacklistTier3Equipment => ModConfig.Blacklist.EquipmentBlacklist.Tier3Blacklist;
    private List<string> _blacklistTier4Equipment => ModConfig.Blacklist.EquipmentBlacklist.Tier4Blacklist;
    private List<string> _blacklistTier5Equipment => ModConfig.Blacklist.EquipmentBlacklist.Tier5Blacklist;
    private List<string> _blacklistTier6Equipment => ModConfig.Blacklist.EquipmentBlacklist.Tier6Blacklist;
    private List<string> _blacklistTier7Equipment => ModConfig.Blacklist.EquipmentBlacklist.Tier7Blacklist;
    private List<string> _blacklistTier1Ammo => ModConfig.Blacklist.AmmoBlacklist.Tier1Blacklist;
    private List<string> _blacklistTier2Ammo => ModConfig.Blacklist.AmmoBlacklist.Tier2Blacklist;
    private List<string> _blacklistTier3Ammo => ModConfig.Blacklist.AmmoBlacklist.Tier3Blacklist;
    private List<string> _blacklistTier4Ammo => ModConfig.Blacklist.AmmoBlacklist.Tier4Blacklist;
    private List<string> _blacklistTier5Ammo => ModConfig.Blacklist.AmmoBlacklist.Tier5Blacklist;
    private List<string> _blacklistTier6Ammo => ModConfig.Blacklist.AmmoBlacklist.Tier6Blacklist;
    private List<string> _blacklistTier7Ammo => ModConfig.Blacklist.AmmoBlacklist.Tier7Blacklist;
    private List<string> _blacklistTier1Attachment => ModConfig.Blacklist.AttachmentBlacklist.Tier1Blacklist;
    private List<string> _blacklistTier2Attachment => ModConfig.Blacklist.AttachmentBlacklist.Tier2Blacklist;
    private List<string> _blacklistTier3Attachment => ModConfig.Blacklist.AttachmentBlacklist.Tier3Blacklist;
    private List<string> _blacklistTier4Attachment => ModConfig.Blacklist.AttachmentBlacklist.Tier4Blacklist;
    private List<string> _blacklistTier5Attachment => ModConfig.Blacklist.AttachmentBlacklist.Tier5Blacklist;
    private List<string> _blacklistTier6Attachment => ModConfig.Blacklist.AttachmentBlacklist.Tier6Blacklist;
    private List<string> _blacklistTier7Attachment => ModConfig.Blacklist.AttachmentBlacklist.Tier7Blacklist;
    private List<string> _blacklistTier1Clothing => ModConfig.Blacklist.ClothingBlacklist.Tier1Blacklist;
    private List<string> _blacklistTier2Clothing => ModConfig.Blacklist.ClothingBlacklist.Tier2Blacklist;
    private List<string> _blacklistTier3Clothing => ModConfig.Blacklist.ClothingBlacklist.Tier3Blacklist;
    private List<string> _blacklistTier4Clothing => ModConfig.Blacklist.ClothingBlacklist.Tier4Blacklist;
    private List<string> _blacklistTier5Clothing => ModConfig.Blacklist.ClothingBlacklist.Tier5Blacklist;
    private List<string> _blacklistTier6Clothing => ModConfig.Blacklist.ClothingBlacklist.Tier6Blacklist;
    private List<string> _blacklistTier7Clothing => ModConfig.Blacklist.ClothingBlacklist.Tier7Blacklist;
    /// <summary>
    /// Returns true only for Enter pressed without Shift. Shift+Enter returns false, as does every
    /// other key, for example Tab.
    /// </summary>
    private bool HandleKeyDown(KeyboardEventArgs e)
    {
        if (e.Key == "Enter" && !e.ShiftKey)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true only when value is non-null, is not already listed, and passes
    /// Utils.IsHexAndValidLength. Every false result except the null case also shows one error
    /// snackbar. The list is read, never modified.
    /// </summary>
    private bool CanAddMongoIDToList(string value, List<string> list)
    {
        // A null value returns false silently, with no snackbar.
        if (value != null)
        {
            // alreadyListed is true when the value is already listed: FirstOrDefault picks the
            // first entry containing value as a substring, and alreadyListed is true only if that
            // entry is exactly value. On an empty list FirstOrDefault yields null, so alreadyListed
            // is false. If an earlier entry merely contains value, for example "abc1" before "abc"
            // when adding "abc", the comparison fails and the value is not reported as listed.
            bool alreadyListed = list.FirstOrDefault(s => s.Contains(value)) == value;
            // The duplicate check is tested before validity when choosing the message. A value
            // that is both listed and invalid therefore reports "Already blacklisted", not
            // "Invalid MongoID".
            if (alreadyListed == false && Utils.IsHexAndValidLength(value))
            {
                return true;
            }
            if (alreadyListed)
            {
                // The close icon is turned off, so the message is not dismissed through a close
                // button.
                Snackbar.Add($"Already blacklisted.", Severity.Error, (config) => { config.ShowCloseIcon = false; });
            }
            else
            {
                // Reached when the value is not listed but Utils.IsHexAndValidLength rejects it.
                Snackbar.Add($"Invalid MongoID.", Severity.Error, (config) => { config.ShowCloseIcon = false; });
            }
            return false;
        }
        // Reached only when value is null.
        return false;
    }

    /// <summary>
    /// Removes item from the given list. Since the lists come from the ModConfig-backed properties,
    /// the removal takes effect in the shared config immediately.
    /// </summary>
    private void OnChipClosed(string item, List<string> list)
    {
        // A null item is ignored, so the list is left unchanged.
        if (item is not null)
        {
            // List<T>.Remove deletes only the first entry equal to item and returns false without
            // throwing when no entry matches. If duplicates exist, one copy stays after each call.
            list.Remove(item);
        }
    }
}
