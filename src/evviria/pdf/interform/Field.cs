/*
 * Declares a sealed Windows Runtime class for one form field. It is built from a PDFDoc and a
 * field dictionary, or copied from another Field, both through IFieldFactory. Its extern members
 * pair getters and setters for flags, default and current values, alternate and mapping names,
 * maximum length and top visible index, and also read the name and control count and reset the
 * field. It implements the public IField interface, not an exclusive class interface.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(IFieldFactory), 16777216u)]
    public sealed class Field : global::Windows.Foundation.IClosable, IField, global::Windows.Foundation.IStringable
    {
        public extern Field(evviria.pdf.PDFDoc document, evviria.pdf.objects.PDFDictionary field_dict);
        public extern Field(evviria.pdf.interform.Field field);
        public extern bool IsEmpty();
        /// <summary>
        /// Flags travel as a plain int, not as the Flags enum type, so enum members need a cast to
        /// be passed here or compared with the result.
        /// </summary>
        public extern int GetFlags();
        public extern void SetFlags(int flags);
        public extern string GetName();
        public extern string GetDefaultValue();
        public extern void SetDefaultValue(string value);
        public extern string GetValue();
        public extern void SetValue(string value);
        public extern string GetAlternateName();
        public extern void SetAlternateName(string alternate_name);
        public extern string GetMappingName();
        public extern void SetMappingName(string name);
        public extern int GetMaxLength();
        public extern void SetMaxLength(int max_length);
        public extern int GetTopVisibleIndex();
        public extern void SetTopVisibleIndex(int index);
        /// <summary>
        /// The Overload attribute gives this method the Windows Runtime name GetControlCount1, the
        /// same name IField declares for it.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("GetControlCount1")]
        public extern int GetControlCount();
        public extern bool Reset();
        public extern void Close();
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
