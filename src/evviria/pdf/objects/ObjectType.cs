/*
 * Public PDF object kinds, covering the standard PDF object types plus reference, with
 * e_InvalidType at zero.
 */
namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.Version(0x01000000)]
    public enum ObjectType
    {
        e_InvalidType = 0,
        e_Boolean = 1,
        e_Number = 2,
        e_String = 3,
        e_Name = 4,
        e_Array = 5,
        e_Dictionary = 6,
        e_Stream = 7,
        e_Null = 8,
        e_Reference = 9,
    };
}
