// Stand-in for the game server's mod helper: a mod's folder is the folder its assembly was loaded from.
using System.Reflection;
using SPTarkov.DI.Annotations;

namespace SPTarkov.Server.Core.Helpers;

[Injectable(InjectionType.Singleton)]
public class ModHelper
{
    public virtual string GetAbsolutePathToModFolder(Assembly modAssembly) => Path.GetDirectoryName(modAssembly.Location)!;
}
