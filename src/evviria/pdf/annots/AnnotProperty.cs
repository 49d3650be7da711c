/*
 * Internal enum numbering four annotation properties from 0 to 3, with the two dates before the
 * two colors.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum AnnotProperty
    {
        e_PropertyModifiedDate = 0,
        e_PropertyCreationDate = 1,
        e_PropertyBorderColor = 2,
        e_PropertyFillColor = 3,
    };
}
