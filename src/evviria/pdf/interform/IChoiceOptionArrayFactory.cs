/*
 * Declares the activation factory exclusive to ChoiceOptionArray; its one method backs the copy
 * constructor, while the empty constructor uses default activation instead.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(1717586939, 6829, 22073, 0x78, 0xc8, 0xb3, 0x1b, 0x1e, 0xe5, 0x74, 0xb5)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.ChoiceOptionArray))]
    internal interface IChoiceOptionArrayFactory
    {
        evviria.pdf.interform.ChoiceOptionArray CreateChoiceOptionArray(evviria.pdf.interform.ChoiceOptionArray other);
    }
}
