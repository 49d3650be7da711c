/*
 * A caret markup annotation is created empty or from a general Annot. Its members fall into three
 * groups: markup data (title, subject, opacity, intent), reply and group handling, and the base
 * annotation data (content, flags, unique ID, border color, index, appearance reset) that IMarkup
 * and IAnnot require. Every member, Dispose included, is extern.
 */
namespace evviria.pdf.annots
{
    /// <summary>
    /// The factory Activatable serves the Annot constructor through ICaretFactory, and the plain
    /// Activatable serves the parameterless one.
    /// </summary>
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.annots.ICaretFactory), 16777216u)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class Caret : global::evviria.pdf.annots.IMarkup, global::evviria.pdf.annots.IAnnot, global::evviria.pdf.annots.ICaretClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern Caret();
        public extern Caret([System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
        // Methods
        public extern string GetTitle();
        public extern void SetTitle([System.Runtime.InteropServices.In] string title);
        public extern string GetSubject();
        public extern void SetSubject([System.Runtime.InteropServices.In] string subject);
        public extern float GetOpacity();
        /// <summary>
        /// Opacity is a float, and the declaration states no range for it.
        /// </summary>
        public extern void SetOpacity([System.Runtime.InteropServices.In] float opacity);
        public extern string GetIntent();
        public extern void SetIntent([System.Runtime.InteropServices.In] string intent);
        public extern int GetReplyCount();
        /// <summary>
        /// This call, like the other remove and ungroup calls, returns a bool that callers can test
        /// after each call.
        /// </summary>
        public extern bool RemoveReply([System.Runtime.InteropServices.In] int index);
        public extern bool RemoveAllReplies();
        public extern bool IsGrouped();
        public extern bool Ungroup();
        public extern bool RemoveAllStateAnnots();
        public extern bool IsEmpty();
        public extern bool IsMarkup();
        public extern int GetIndex();
        public extern string GetContent();
        public extern void SetContent([System.Runtime.InteropServices.In] string content);
        public extern int GetFlags();
        /// <summary>
        /// flags is a raw int. The public Flags enum in this namespace defines distinct bits from 1
        /// to 512 that can be ORed, for example e_FlagPrint | e_FlagReadOnly gives 4 | 64 = 68.
        /// </summary>
        public extern void SetFlags([System.Runtime.InteropServices.In] int flags);
        public extern string GetUniqueID();
        public extern void SetUniqueID([System.Runtime.InteropServices.In] string unique_id);
        public extern int GetBorderColor();
        public extern void SetBorderColor([System.Runtime.InteropServices.In] int color);
        public extern bool ResetAppearanceStream();
        public extern void Dispose();
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
