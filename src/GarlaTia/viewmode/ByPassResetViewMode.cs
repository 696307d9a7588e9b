/*
 * Static delegate slots for the foot buttons; whichever assignment ran last gets called.
 */
namespace GarlaTia.viewmode
{
    public class ByPassResetViewMode
    {
        public static ByPassAndReset m_ByPassReset;
        public static ByPassAndReset m_ResetHiLowPass;
        public delegate void ByPassAndReset(object sender);
    }
}
