/*
 * Edits a list of blacklisted IDs in place. Typed text in _entryHolder goes through CanAdd and is
 * appended to Blacklist. After every add attempt or removal, the list is passed to
 * Utils.UpdateView together with OriginalBlacklist and ChangeKey. Rejected input raises an error
 * snackbar, except empty input, which is ignored silently.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Web.Core;
using System.Collections.Generic;

namespace ProgressiveBotSystem.Web.Components;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public partial class LootBlacklistValues : ComponentBase
{
    [Inject]
    private ISnackbar Snackbar { get; set; }

    [Parameter]
    public string TooltipText { get; set; } = "Only valid MongoIDs are accepted. Enter the ID you want blacklisted, then click the arrow (or press enter) to add it.";

    [Parameter]
    public List<string> Blacklist { get; set; } = new();

    [Parameter]
    public List<string> OriginalBlacklist { get; set; } = new();

    [Parameter] 
    public string ChangeKey { get; set; } = "";
    /// <summary>
    /// Pending input; cleared only after a successful add, so rejected text stays in place for
    /// correcting.
    /// </summary>
    private string _entryHolder = "";
    private void TryAddEntry()
    {
        if (CanAdd(_entryHolder))
        {
            Blacklist.Add(_entryHolder);
            _entryHolder = "";
        }
        // Runs even when nothing was added.
        Utils.UpdateView(Blacklist, OriginalBlacklist, ChangeKey);
    }
    private void RemoveEntry(string item)
    {
        // List.Remove drops only the first match, but CanAdd keeps entries unique.
        Blacklist.Remove(item);
        Utils.UpdateView(Blacklist, OriginalBlacklist, ChangeKey);
    }
    private bool CanAdd(string value)
    {
        // Empty input returns false without a snackbar.
        if (string.IsNullOrEmpty(value)) return false;     

        // The duplicate check comes first, so a repeated ID reports "Already blacklisted" rather
        // than a format error; the comparison is case-sensitive.
        if (Blacklist.Contains(value))
        {
            Snackbar.Add("Already blacklisted.", MudBlazor.Severity.Error, config => config.ShowCloseIcon = false);
            return false;
        }

        if (!Utils.IsHexAndValidLength(value))
        {
            Snackbar.Add("Invalid MongoID.", MudBlazor.Severity.Error, config => config.ShowCloseIcon = false);
            return false;
        }
        return true;
    }
    private bool HandleKeyDown(KeyboardEventArgs e)
    {
        // Only Enter without Shift yields true.
        return (e.Key == "Enter" && e.ShiftKey == false);
    }
}
