/*
 * Names the two team sides, with None as zero, the default of any unset TeamSide field.
 */
using Assets.Scripts.Core.Res;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.UI;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Logic
{
    public enum TeamSide
    {
        None = 0,
        Blue,
        Red,
    }
}
