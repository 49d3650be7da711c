/*
 * Exposes a popup annotation as a sealed, agile Windows Runtime class with extern members. It
 * implements IAnnot but not IMarkup, so the reply, grouping, title and opacity calls of the markup
 * classes are absent here.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(IPopupFactory), 16777216)]
    [Version(16777216)]
    [ActivatableAttribute(16777216)]
    public sealed class Popup : IAnnot, IPopupClass, IStringable
    {
        public extern Popup();
        public extern Popup([In] Annot annot);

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
        /// <summary>
        /// Open status is a plain bool, read by GetOpenStatus and written by SetOpenStatus, so only
        /// open and closed can be expressed.
        /// </summary>
        public extern bool GetOpenStatus();
        public extern void SetOpenStatus([In] bool status);

        // IStringable
        extern string IStringable.ToString();
    }
}
