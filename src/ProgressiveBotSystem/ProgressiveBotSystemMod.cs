using System.Reflection;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Helpers;
using SPTarkov.DI.Annotations;
using SPTarkov.Server.Core.DI;
using SPTarkov.Server.Core.Helpers;

namespace ProgressiveBotSystem;

/// <summary>
/// The server calls OnLoad when it loads the mod: config, blacklists and tier data are read from
/// the mod's folder.
/// </summary>
[Injectable(InjectionType.Singleton)]
public class ProgressiveBotSystemMod(ModHelper modHelper, DataLoader dataLoader) : IOnLoad
{
    public Task OnLoad()
    {
        return ModConfig.Load(modHelper.GetAbsolutePathToModFolder(Assembly.GetExecutingAssembly()), dataLoader);
    }
}
