/*
 * Lists command kinds; Move, valued zero, is the only one.
 */
using Assets.Scripts.Utils;

namespace Assets.Scripts.Fight.Logic
{
    public enum Cmd
    {
        Move = 0
    }
}
