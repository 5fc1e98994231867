/*
 * Lists log severities, numbered 0 for None up to 6 for Critical.
 */
namespace Assets.Scripts.Utils
{
    public enum LogLevel
    {
        None,
        Debug,
        Info,
        Warning,
        Error,
        Except,
        Critical,
    }
}
