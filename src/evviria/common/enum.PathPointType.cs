/*
 * Path point kinds, numbered 1 to 5. No member is 0, so default(PathPointType) names none of them.
 */
namespace evviria.common
{
    internal enum PathPointType
    {
        e_TypeMoveTo = 1,
        e_TypeLineTo = 2,
        e_TypeLineToCloseFigure = 3,
        e_TypeBezierTo = 4,
        e_TypeBezierToCloseFigure = 5,
    }
}
