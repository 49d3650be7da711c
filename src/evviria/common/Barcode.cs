/*
 * Declares the Windows Runtime shape of Barcode: a closable, stringable class built from another
 * Barcode and asked whether it is empty, with every body extern.
 */
using System;
using Windows.Foundation.Metadata;

namespace evviria.common
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216u)]
    [Activatable(typeof(IBarcodeFactory), 16777216u)]
    public sealed class Barcode : Windows.Foundation.IClosable, IBarcodeClass, Windows.Foundation.IStringable
    {
        public extern Barcode(evviria.common.Barcode other);
        public extern void Close();
        public extern bool IsEmpty();
        extern string Windows.Foundation.IStringable.ToString();
    }
}
