/*
 * Declares the public field contract that Field implements. Unlike the class interfaces beside it,
 * it has no ExclusiveTo attribute, so other Windows Runtime classes may implement it too. Its
 * members pair getters and setters for values, names, flags, maximum length and top visible index,
 * and add name, control count, emptiness and reset.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(810182807, 37141, 21376, 0x64, 0xcc, 0x7, 0xa6, 0xb0, 0xd7, 0x41, 0x7)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    public interface IField
    {
        string GetAlternateName();
        [global::Windows.Foundation.Metadata.Overload("GetControlCount1")]
        int GetControlCount();
        string GetDefaultValue();
        int GetFlags();
        string GetMappingName();
        int GetMaxLength();
        string GetName();
        int GetTopVisibleIndex();
        string GetValue();
        bool IsEmpty();
        bool Reset();
        void SetAlternateName(string alternate_name);
        void SetDefaultValue(string value);
        void SetFlags(int flags);
        void SetMappingName(string name);
        void SetMaxLength(int max_length);
        void SetTopVisibleIndex(int index);
        void SetValue(string value);
    }
}
