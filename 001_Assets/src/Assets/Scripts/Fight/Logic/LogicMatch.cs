/*
 * Holds one game's score and phase. Server state overwrites it through OnNotifyState, PvE scoring
 * edits the scores directly, and both paths then raise OnStateChange. Reset zeroes the scores and
 * clears the phase without touching matchState.
 */
using System;
using Assets.Scripts.Fight.Match.Action;
using Protocol;
using XLua;

namespace Assets.Scripts.Fight.Logic
{
    [LuaCallCSharp]
    public class LogicMatch
    {
        public MatchState matchState;

        public int blueScore;
        public int redScore;
        public MatchActType actType;
        
        public event System.Action OnStateChange;

        public void OnNotifyState(MatchState state)
        {
            matchState = state;
            blueScore = matchState.score_blue;
            redScore = matchState.score_red;
            actType = (MatchActType)matchState.match_act;
            NotifyStateChange();
        }

        public void NotifyStateChange()
        {
            if (OnStateChange != null)
            {
                OnStateChange();
            }
        }

        public void Reset()
        {
            actType = MatchActType.None;
            blueScore = 0;
            redScore = 0;
        }
    }
}
