/*
 * Names the log categories; Warning and Error map to plural strings.
 */
namespace ProgressiveBotSystem.Constants;

public class Logging
{
    public const string Success = "success";
    public const string Warning = "warnings";
    public const string Error = "errors";
    public const string Debug = "debug";
}
