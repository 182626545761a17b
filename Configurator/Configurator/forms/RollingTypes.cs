/*
 * Text rolling modes; None is 0 and the default.
 */
namespace Configurator.Forms
{
    public enum RollingTypes
    {
        None = 0,
        EdgeToEdge,
        Bouncing
    };
}
