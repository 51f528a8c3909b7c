/*
 * Holds one log entry's time, severity level, message text and file path.
 */
namespace ProgressiveBotSystem.Utils;

public class LogMessage
{
    public DateTime Timestamp { get; set; }
    public string Level { get; set; }
    public string Message { get; set; }
    public string FilePath { get; set; }
}
