/*
 * Declares the instance interface exclusive to Form. XML import and export take a file path and
 * return a bool; GetFieldCount takes a filter string, and NeedConstructAppearances and
 * SetConstructAppearances form a getter and setter pair.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(3516350305, 17314, 21753, 0x5B, 0xfe, 0xe3, 0x0d, 0x3f, 0xbb, 0x27, 0xe4)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.Form))]
    internal interface IFormClass
    {
        bool ExportToXML(string file_path);
        void FixPageFields(int page_index);
        int GetFieldCount(string filter);
        bool ImportFromXML(string file_path);
        bool IsEmpty();
        bool NeedConstructAppearances();
        bool Reset();
        void SetConstructAppearances(bool need_construct);
    }
}
