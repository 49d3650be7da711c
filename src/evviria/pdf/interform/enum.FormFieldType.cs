/*
 * Defines internal form field kinds numbered 0 to 7, with the same names and values as the public
 * Type enum, so a cast between the two keeps the member.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal enum FormFieldType
    : int
    {
        e_TypeUnknown = 0,
        e_TypePushButton = 1,
        e_TypeCheckBox = 2,
        e_TypeRadioButton = 3,
        e_TypeComboBox = 4,
        e_TypeListBox = 5,
        e_TypeTextField = 6,
        e_TypeSignature = 7,
    }
}
