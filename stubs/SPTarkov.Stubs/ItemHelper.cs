// Stand-in for the game server's item helper: names come from the stand-in's items.json (id -> name).
using SPTarkov.DI.Annotations;
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Utils;

namespace SPTarkov.Server.Core.Helpers;

[Injectable(InjectionType.Singleton)]
public class ItemHelper(JsonUtil jsonUtil)
{
    private readonly Lazy<Dictionary<string, string>> _names = new(() =>
        jsonUtil.DeserializeFromFile<Dictionary<string, string>>(Path.Combine(AppContext.BaseDirectory, "items.json")) ?? new());

    public string GetItemName(MongoId itemId) => _names.Value.TryGetValue(itemId, out var name) ? name : string.Empty;
}
