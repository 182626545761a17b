/*
 * A specific text colour (0, the default) or an automatic one.
 */
namespace Configurator.Forms
{
    public enum TextColorTypes
    {
        Specific = 0,
        Automatic
    };
}
