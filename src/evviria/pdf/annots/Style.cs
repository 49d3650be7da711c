using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    /// <summary>
    /// Starts at 0, so default(Style) is e_Solid.
    /// </summary>
    [Version(16777216)] public enum Style
    {
        e_Solid = 0,
        e_Dashed = 1,
        e_UnderLine = 2,
        e_Beveled = 3,
        e_Inset = 4,
        e_Cloudy = 5,
    }
}
