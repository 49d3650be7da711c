/*
 * Internal enum of seven icon and caption layouts numbered 0 to 6, from no icon through a caption
 * overlaid on the icon.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum IconCaptionRelation
    {
        e_MKRelationNoIcon = 0,
        e_MKRelationNoCaption = 1,
        e_MKRelationCaptionBelowIcon = 2,
        e_MKRelationCaptionAboveIcon = 3,
        e_MKRelationCaptionRight = 4,
        e_MKRelationCaptionLeft = 5,
        e_MKRelationCaptionOvrlayOnIcon = 6,
    };
}
