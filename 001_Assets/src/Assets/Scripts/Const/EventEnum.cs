/*
 * Holds the event name string used to signal a power update.
 */
namespace Assets.Scripts.Const
{
    public class EventEnum
    {
        public const string UpdatePower = "UpdatePower";
    }
}
