using System.Collections;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Core;

/// <summary>
/// Change tracking shared by every page: a key stands in MainLayout.pendingChanges while its value
/// differs from the saved one.
/// </summary>
public static class Utils
{
    public static HashSet<string> CallerList = new HashSet<string>();

    /// <summary>
    /// Marks the key pending when the value differs from the original and clears it when they are
    /// equal again. Lists are compared by content. Without a key, the calling property's name is used.
    /// </summary>
    public static void UpdateView<T>(T value, T original, [CallerMemberName] string key = "")
    {
        var equal = value is IEnumerable list && value is not string && original is IEnumerable originalList
            ? list.Cast<object>().SequenceEqual(originalList.Cast<object>())
            : EqualityComparer<T>.Default.Equals(value, original);

        if (equal)
        {
            MainLayout.pendingChanges.Remove(key);
        }
        else
        {
            MainLayout.pendingChanges.Add(key);
        }
        MainLayout.TriggerUIRefresh();
    }

    /// <summary>
    /// Flips the key: adds it when absent, removes it when present.
    /// </summary>
    public static void UpdateView(string key)
    {
        if (!MainLayout.pendingChanges.Remove(key))
        {
            MainLayout.pendingChanges.Add(key);
        }
        MainLayout.TriggerUIRefresh();
    }

    public static bool IsHexAndValidLength(string value)
    {
        return value is not null && Regex.IsMatch(value, "^[0-9a-fA-F]{24}$");
    }

    public static IEnumerable<string> StringObjectIDValidation(string value)
    {
        if (!string.IsNullOrEmpty(value) && !IsHexAndValidLength(value))
        {
            yield return "Not a valid MongoID: 24 hexadecimal characters expected.";
        }
    }
}
