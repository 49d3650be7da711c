/*
 * Declares the activation factory exclusive to FieldArray; its one method backs the copy
 * constructor, while the empty constructor uses default activation.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(2857806465, 41507, 23036, 0x5c, 0x46, 0x87, 0xf1, 0xfe, 0x96, 0xd1, 0x9A)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.FieldArray))]
    internal interface IFieldArrayFactory
    {
        evviria.pdf.interform.FieldArray CreateFieldArray(evviria.pdf.interform.FieldArray other);
    }
}
