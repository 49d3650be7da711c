/*
 * Image types. e_Unknown is -1, e_None is the zero default, and no member has the value 7.
 */
namespace evviria.common
{
    internal enum ImageType
    {
        e_Unknown = -1,
        e_None = 0,
        e_BMP = 1,
        e_JPG = 2,
        e_PNG = 3,
        e_GIF = 4,
        e_TIF = 5,
        e_JPX = 6,
        e_JBIG2 = 8,
    }
}
