/*
 * Declares the instance interface that ExclusiveTo limits to FieldArray; its three members match
 * the size and removal methods on that class.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(795606655, 28899, 23687, 0x59, 0x8b, 0x33, 0x08, 0xc5, 0xc7, 0x20, 0xf3)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.FieldArray))]
    internal interface IFieldArrayClass
    {
        uint GetSize();
        void RemoveAll();
        void RemoveAt(uint index);
    }
}
