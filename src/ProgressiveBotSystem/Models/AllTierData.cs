/*
 * A record that groups TierInnerData values in one dictionary keyed by int.
 */
using System.Collections.Generic;

namespace ProgressiveBotSystem.Models
{
    public record AllTierData
    {
        /// <summary>
        /// Marked required, so every object initializer must set it.
        /// </summary>
        public required Dictionary<int, TierInnerData> Tiers { get; set; }
    }
}
