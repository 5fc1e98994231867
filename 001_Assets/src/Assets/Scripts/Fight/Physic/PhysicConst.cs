/*
 * Fixed step in seconds and downward gravity acceleration for physics math.
 */
namespace Assets.Scripts.Fight.Physic
{
    public class PhysicConst
    {
        public const float FixedDetalTime = 0.02f;
        public const float G = -9.8f;
    }
}
