/*
 * Public contract for markup annotations, layered on IAnnot. It covers title, subject, intent and
 * opacity, reply management, state annotations and grouping.
 */
using System;
using System.Runtime.InteropServices;
using evviria;
using evviria.common;
using evviria.common.fxcrt;

namespace evviria.pdf.annots
{
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2781989246u, 14590, 21191, 66, 142, 193, 178, 63, 159, 139, 192)]
    public interface IMarkup : IAnnot
    {
        string GetIntent();
        float GetOpacity();
        int GetReplyCount();
        string GetSubject();
        string GetTitle();
        bool IsGrouped();
        bool RemoveAllReplies();
        bool RemoveAllStateAnnots();
        /// <summary>
        /// RemoveReply takes an int index, the same type GetReplyCount returns, and like the other
        /// removal methods it reports its result as a bool.
        /// </summary>
        bool RemoveReply([global::System.Runtime.InteropServices.In] int index);
        void SetIntent([global::System.Runtime.InteropServices.In] string intent);
        void SetOpacity([global::System.Runtime.InteropServices.In] float opacity);
        void SetSubject([global::System.Runtime.InteropServices.In] string subject);
        void SetTitle([global::System.Runtime.InteropServices.In] string title);
        bool Ungroup();
    }
}
