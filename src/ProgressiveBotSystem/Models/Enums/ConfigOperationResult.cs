/*
 * Outcomes of a config operation; an unassigned value defaults to Success, which is 0.
 */
namespace ProgressiveBotSystem.Models.Enums;

public enum ConfigOperationResult
{
    Success,
    Failure,
    InRaid,
    ActiveProcess
}
