/*
 * Gives folder names for log output. The first four reuse the Logging values, so category and
 * folder names stay identical.
 */
namespace ProgressiveBotSystem.Constants;

public class LoggingFolders
{
    public const string Debug = Constants.Logging.Debug;
    public const string Error = Constants.Logging.Error;
    public const string Warning = Constants.Logging.Warning;
    public const string Success = Constants.Logging.Success;
    /// <summary>
    /// The remaining six folder names all end in _generation.
    /// </summary>
    public const string Scav = "scav_generation";
    public const string Pmc = "pmc_generation";
    public const string Special = "special_generation";
    public const string Boss = "boss_generation";
    public const string Event = "event_generation";
    public const string UnhandledBots = "unhandled_generation";
}
