/*
 * Internal enum numbering eleven appearance-characteristic entries from 0 to 10: rotation, two
 * colors, three captions, three icons, icon fit and the icon-caption relation.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum AppearanceCharacteristic
    {
        e_MKEntryRotation = 0,
        e_MKEntryBorderColor = 1,
        e_MKEntryBackgroundColor = 2,
        e_MKEntryNormalCaption = 3,
        e_MKEntryRolloverCaption = 4,
        e_MKEntryDownCaption = 5,
        e_MKEntryNormalIcon = 6,
        e_MKEntryRolloverIcon = 7,
        e_MKEntryDownIcon = 8,
        e_MKEntryIconFit = 9,
        e_MKEntryIconCaptionRelation = 10,
    };
}
