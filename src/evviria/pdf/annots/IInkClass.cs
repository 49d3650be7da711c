/*
 * Instance interface reserved for InkAnnot by ExclusiveTo; its one member is Dispose.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(InkAnnot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2517675996u, 29375, 21554, 74, 104, 201, 217, 44, 87, 24, 110)]
    internal interface IInkClass
    {
        void Dispose();
    }
}
