/*
 * Lists the states a network connection can be in, from None to Close.
 */
namespace Assets.Scripts.Core.Net
{
    public enum ConnectState
    {
        None,
        Connect,
        Success,
        Fail,
        Close
    }
}
