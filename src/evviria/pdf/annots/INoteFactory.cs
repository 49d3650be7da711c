/*
 * Constructs a Note2 from an existing Annot passed in-only; the method is CreateNote even though
 * the class it returns is Note2.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Note2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(3254498517u, 46569, 23372, 115, 238, 37, 181, 9, 60, 49, 27)]
    internal interface INoteFactory
    {
        global::evviria.pdf.annots.Note2 CreateNote([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
