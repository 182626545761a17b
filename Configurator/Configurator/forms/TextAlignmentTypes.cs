/*
 * Alignment along a line; Start is 0 and the default.
 */
namespace Configurator.Forms
{
    public enum TextAlignmentTypes
    {
        Start = 0,
        Center,
        End
    };
}
