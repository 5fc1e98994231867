/*
 * String codes for match tip kinds; the values are not consecutive.
 */
namespace Assets.Scripts.Const
{
    public class MatchTipType
    {
        public const string MatchOver = "1";

        public const string MatchExtra = "2";

        public const string MatchOutTime = "7";

        public const string MatchOutThreePoint = "13";
    }
}
