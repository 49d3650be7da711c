/*
 * Fill modes, numbered 0 to 2; e_FillModeNone is the zero default.
 */
namespace evviria.common
{
    internal enum FillMode
    {
        e_FillModeNone = 0,
        e_FillModeAlternate = 1,
        e_FillModeWinding = 2,
    }
}
