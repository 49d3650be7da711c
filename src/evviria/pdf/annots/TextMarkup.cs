/*
 * Exposes a general text-markup annotation as a sealed, agile Windows Runtime class with extern
 * members. It declares the same member set as Squiggly, StrikeOut and Underline, covering the
 * shared markup and annotation accessors and nothing more. A caller can therefore use it to reach
 * any such annotation through one type. Instances start empty or wrap an existing Annot.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;
namespace evviria.pdf.annots
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(ITextMarkupFactory), 16777216)]
    [Version(16777216)]
    [ActivatableAttribute(16777216)]
    public sealed class TextMarkup : ITextMarkup, IMarkup, IAnnot, ITextMarkupClass, IStringable
    {
        public extern TextMarkup();
        /// <summary>
        /// Takes an Annot passed [In], so the argument is marshaled into the call and nothing is
        /// written back.
        /// </summary>
        public extern TextMarkup([In] Annot annot);

        // IMarkup Override
        public extern string GetTitle();
        public extern void SetTitle([In] string title);
        public extern string GetSubject();
        public extern void SetSubject([In] string subject);
        public extern float GetOpacity();
        public extern void SetOpacity([In] float opacity);
        public extern string GetIntent();
        public extern void SetIntent([In] string intent);
        public extern int GetReplyCount();
        public extern bool RemoveReply([In] int index);
        /// <summary>
        /// RemoveAllReplies returns a bool, and GetReplyCount can confirm the reply count
        /// afterwards.
        /// </summary>
        public extern bool RemoveAllReplies();
        public extern bool IsGrouped();
        public extern bool Ungroup();
        public extern bool RemoveAllStateAnnots();
        public extern bool IsEmpty();
        public extern bool IsMarkup();
        public extern int GetIndex();
        public extern string GetContent();
        public extern void SetContent([In] string content);
        public extern int GetFlags();
        public extern void SetFlags([In] int flags);
        public extern string GetUniqueID();
        public extern void SetUniqueID([In] string unique_id);
        public extern int GetBorderColor();
        public extern void SetBorderColor([In] int color);
        public extern bool ResetAppearanceStream();
        public extern void Dispose();

        // IStringable
        extern string IStringable.ToString();
    }
}
