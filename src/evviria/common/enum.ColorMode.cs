/*
 * Color modes, numbered 0 to 2 so they can be passed as plain ints.
 */
namespace evviria.common
{
    internal enum ColorMode
    {
        e_ColorModeNormal = 0,
        e_ColorModeMapping = 1,
        e_ColorModeMappingGray = 2,
    }
}
