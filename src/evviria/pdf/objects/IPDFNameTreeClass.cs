/*
 * Instance interface of PDFNameTree. It counts entries, reads a name by int index, and tests,
 * removes or renames names. It can also clear all objects, and each edit returns a bool.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFNameTree))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0xBF3F2920, 0x55F1, 0x56E8, 0x6C, 0xFA, 0x4D, 0xF3, 0x67, 0xD4, 0x05, 0xFB)]
    internal interface IPDFNameTreeClass
    {
        int GetCount();
        string GetName([In] int index);
        bool HasName([In] string name);
        bool IsEmpty();
        bool RemoveAllObjs();
        bool RemoveObj([In] string name);
        bool Rename([In] string old_name, [In] string new_name);

    }
}
