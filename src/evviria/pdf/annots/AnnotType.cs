/*
 * Public enum of annotation types 0 through 27, consecutive, with e_UnknownType at zero so a
 * default value reads as unknown. It mirrors the internal AnnotSubtype member for member, so an
 * edit here must be matched there to keep casts between them aligned.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    public enum AnnotType
    {
        e_UnknownType = 0,
        e_Note = 1,
        e_Link = 2,
        e_FreeText = 3,
        e_Line = 4,
        e_Square = 5,
        e_Circle = 6,
        e_Polygon = 7,
        e_PolyLine = 8,
        e_Highlight = 9,
        e_Underline = 10,
        e_Squiggly = 11,
        e_StrikeOut = 12,
        e_Stamp = 13,
        e_Caret = 14,
        e_Ink = 15,
        e_PSInk = 16,
        e_FileAttachment = 17,
        e_Sound = 18,
        e_Movie = 19,
        e_Widget = 20,
        e_Screen = 21,
        e_PrinterMark = 22,
        e_TrapNet = 23,
        e_Watermark = 24,
        e_3D = 25,
        e_Popup = 26,
        e_Redact = 27,
    };
}
