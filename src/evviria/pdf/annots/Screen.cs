/*
 * Exposes a screen annotation as a sealed, agile Windows Runtime class with extern members. It
 * implements IAnnot but not IMarkup, so its own title and opacity accessors and RemoveAction
 * cannot be reached through an IMarkup reference.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(IScreenFactory), 16777216)]
    [Version(16777216)]
    [ActivatableAttribute(16777216)]
    public sealed class Screen : IAnnot, IScreenClass, IStringable
    {
        public extern Screen();
        public extern Screen([In] Annot annot);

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
        public extern float GetOpacity();
        public extern string GetTitle();
        /// <summary>
        /// RemoveAction returns void, so the call does not report whether an action was present to
        /// remove.
        /// </summary>
        public extern void RemoveAction();
        public extern void SetOpacity([In] float opacity);
        public extern void SetTitle([In] string title);

        // IStringable
        extern string IStringable.ToString();
    }
}
