/*
 * Declares the two constructor entry points for the Annot runtime class: one builds it from a page
 * plus its annotation dictionary, the other from an existing Annot.
 */
using System;
using evviria.common;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Annot))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2174171025u, 55144, 22993, 124, 151, 211, 2, 212, 117, 228, 174)]
    internal interface IAnnotFactory
    {
        /// <summary>
        /// Overload gives each same-named CreateAnnot its own metadata name, CreateAnnot2 here and
        /// CreateAnnot1 below, because overloads need distinct names at the WinRT boundary.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateAnnot2")]
        global::evviria.pdf.annots.Annot CreateAnnot([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary annot_dict);
        [global::Windows.Foundation.Metadata.Overload("CreateAnnot1")]
        global::evviria.pdf.annots.Annot CreateAnnot([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
    }
}
