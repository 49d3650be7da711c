/*
 * Declares the instance interface exclusive to ChoiceOption; its single Set member takes the
 * value, label, selected and default-selected arguments also used by the public Set on the class.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(3673590097, 3954, 22216, 0x50, 0xaa, 0xc5, 0x44, 0xa3, 0x0e, 0x4d, 0xD0)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.ChoiceOption))]
    internal interface IChoiceOptionClass
    {
        void Set(string option_value, string option_label, bool selected, bool default_selected);
    }
}
