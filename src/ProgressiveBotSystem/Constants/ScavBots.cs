/*
 * Lowercase scav role identifiers as const strings; each value is its member name lowercased.
 */
namespace ProgressiveBotSystem.Constants;

public class ScavBots
{
    public const string Assault = "assault";
    public const string AssaultGroup = "assaultgroup";
    public const string CrazyAssault = "crazyassault";
    public const string CrazyAssaultEvent = "crazyassaultevent";
    public const string CursedAssault = "cursedassault";
    public const string Marksman = "marksman";
}
