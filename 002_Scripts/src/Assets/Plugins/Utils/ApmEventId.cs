namespace Plugins.Utils
{
    /// <summary>
    /// APM event codes reported as plain ints.
    /// </summary>
    public static class ApmEventId
    {
        public const int ApmConnLoginFail = 1301;
        public const int ApmConnGatewayFail = 1302;
    }
}
