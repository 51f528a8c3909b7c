/*
 * Lists equipment slots with implicit values from Headwear at 0 up to ArmouredRig at 16, so
 * reordering members changes their numbers.
 */
namespace ProgressiveBotSystem.Models.Enums;

public enum ApbsEquipmentSlots
{
    Headwear,
    Earpiece,
    FaceCover,
    ArmorVest,
    Eyewear,
    ArmBand,
    TacticalVest,
    Pockets,
    Backpack,
    SecuredContainer,
    FirstPrimaryWeapon_LongRange,
    FirstPrimaryWeapon_ShortRange,
    SecondPrimaryWeapon_LongRange,
    SecondPrimaryWeapon_ShortRange,
    Holster,
    Scabbard,
    ArmouredRig
}
