/*
 * Exposes the single instance member of Caret, a Dispose method, through a WinRT interface bound
 * to that class.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Caret))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(760318918u, 49826, 21385, 100, 165, 160, 172, 134, 175, 255, 102)]
    internal interface ICaretClass
    {
        void Dispose();
    }
}
