/*
 * Declares the Windows Runtime instance interface that ExclusiveTo limits to ChoiceOptionArray;
 * its three members match the size and removal methods on that class.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(4116308957, 41452, 23493, 0x64, 0x4F, 0xA6, 0x89, 0x9a, 0x03, 0xDA, 0xB7)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.ChoiceOptionArray))]
    internal interface IChoiceOptionArrayClass
    {
        uint GetSize();
        void RemoveAll();
        void RemoveAt(uint index);
    }
}
