/*
 * Declares a sealed Windows Runtime class for a single form control. Its extern members read its
 * index and emptiness, and read and set its export value and its checked and default-checked
 * states. Control has no default activation, so its one constructor, which copies another Control
 * through IControlFactory, is the only way to create one.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(IControlFactory), 16777216u)]
    public sealed class Control : global::Windows.Foundation.IClosable, IControlClass, global::Windows.Foundation.IStringable
    {
        public extern Control(evviria.pdf.interform.Control other);
        public extern void Close();
        public extern string GetExportValue();
        public extern int GetIndex();
        public extern bool IsChecked();
        public extern bool IsDefaultChecked();
        public extern bool IsEmpty();
        public extern void SetChecked(bool checked_status);
        public extern void SetDefaultChecked(bool checked_status);
        public extern void SetExportValue(string value);
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
