/*
 * Handler contract for ApbsInventoryMagGen: it reports an int priority, tests whether it accepts
 * an instance, and processes it.
 */
using ProgressiveBotSystem.Models.Generators;

namespace ProgressiveBotSystem.Generators.WeaponGen;

public interface IApbsInventoryMagGen
{
    int GetPriority();
    bool CanHandleInventoryMagGen(ApbsInventoryMagGen inventoryMagGen);
    void Process(ApbsInventoryMagGen inventoryMagGen);
}
