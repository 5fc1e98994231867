/*
 * Lists view names as static strings; they are not readonly, so any code can reassign them.
 */
using Assets.Scripts.Const;

namespace Assets.Scripts.Core.UI
{
    public static class PanelDef
    {
        public static string fightUiView = "FightUIView";
        public static string gameStartView = "GameStartView";
        public static string createNameView = "CreateNameView";
        public static string singleMatchView = "SingleMatchView";
    }
}
