/*
 * Instance surface of Note2: Dispose, a string icon name and a bool open status, each as a get and
 * set pair, plus IsStateAnnot, which has no setter.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Note2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(414495214u, 52200, 22532, 68, 73, 188, 165, 220, 109, 73, 128)]
    internal interface INoteClass
    {
        void Dispose();
        string GetIconName();
        bool GetOpenStatus();
        bool IsStateAnnot();
        void SetIconName([global::System.Runtime.InteropServices.In] string icon_name);
        void SetOpenStatus([global::System.Runtime.InteropServices.In] bool status);
    }
}
