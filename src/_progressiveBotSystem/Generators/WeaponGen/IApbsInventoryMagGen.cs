/*
 * Strategy contract pairing a priority and a handling test with processing of an
 * ApbsInventoryMagGen.
 */
namespace _progressiveBotSystem.Generators.WeaponGen;

public interface IApbsInventoryMagGen
{
    int GetPriority();
    bool CanHandleInventoryMagGen(ApbsInventoryMagGen inventoryMagGen);
    void Process(ApbsInventoryMagGen inventoryMagGen);
}
