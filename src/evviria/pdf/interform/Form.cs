/*
 * Declares a sealed Windows Runtime class for a document's interactive form, activated only from a
 * PDFDoc through IFormFactory. Its extern members count fields matching a filter string, import
 * and export XML at a file path, reset the form, fix the fields on one page chosen by index, and
 * get and set whether appearances need constructing.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(IFormFactory), 16777216u)]
    public sealed class Form : global::Windows.Foundation.IClosable, IFormClass, global::Windows.Foundation.IStringable
    {
        public extern Form(evviria.pdf.PDFDoc document);
        public extern void Close();
        public extern bool ExportToXML(string file_path);
        public extern void FixPageFields(int page_index);
        public extern int GetFieldCount(string filter);
        public extern bool ImportFromXML(string file_path);
        public extern bool IsEmpty();
        public extern bool NeedConstructAppearances();
        public extern bool Reset();
        public extern void SetConstructAppearances(bool need_construct);
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
