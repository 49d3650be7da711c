/*
 * Declares the instance interface exclusive to Control, listing the export value, index, checked,
 * default-checked and emptiness members the class implements; the copy constructor is declared
 * separately in IControlFactory.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(3124859071, 56624, 22455, 0x40, 0x10, 0xab, 0x80, 0xb1, 0x29, 0x22, 0xD5)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.Control))]
    internal interface IControlClass
    {
        string GetExportValue();
        int GetIndex();
        bool IsChecked();
        bool IsDefaultChecked();
        bool IsEmpty();
        void SetChecked(bool checked_status);
        void SetDefaultChecked(bool checked_status);
        void SetExportValue(string value);
    }
}
