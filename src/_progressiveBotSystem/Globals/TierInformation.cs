/*
 * Holds the tier data list as one injected singleton instance.
 */
using System.Collections.Generic;
using SPTarkov.DI.Annotations;

namespace _progressiveBotSystem.Globals;

[Injectable(InjectionType.Singleton)]
public class TierInformation
{
    /// <summary>
    /// Being required, any object initializer must set this list.
    /// </summary>
    public required List<TierData> Tiers;
}
