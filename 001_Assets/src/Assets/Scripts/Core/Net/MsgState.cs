/*
 * Marks whether message reading is at the head or the body stage.
 */
namespace Assets.Scripts.Core.Net
{
    internal enum MsgState
    {
        Head,
        Body
    }
}
