/*
 * Action kinds are numbered 0 to 18 with no gaps. Because e_TypeUnknown is 0, a
 * default-initialized Type reads as unknown, and an int cast from outside 0..18 yields an unnamed
 * value.
 */
namespace evviria.pdf.actions
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    public enum Type
    {
        e_TypeUnknown = 0,
        e_TypeGoto = 1,
        e_TypeGoToR = 2,
        e_TypeGoToE = 3,
        e_TypeLaunch = 4,
        e_TypeThread = 5,
        e_TypeURI = 6,
        e_TypeSound = 7,
        e_TypeMovie = 8,
        e_TypeHide = 9,
        e_TypeNamed = 10,
        e_TypeSubmitForm = 11,
        e_TypeResetForm = 12,
        e_TypeImportData = 13,
        e_TypeJavaScript = 14,
        e_TypeSetOCGState = 15,
        e_TypeRendition = 16,
        e_TypeTrans = 17,
        e_TypeGoTo3DView = 18,
    };
}
