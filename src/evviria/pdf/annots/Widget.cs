/*
 * Exposes a widget annotation as a sealed, agile Windows Runtime class with extern members,
 * implementing IAnnot but not IMarkup. Beyond the shared annotation accessors, it has getters and
 * setters for an appearance state, MK background and border colors, and MK captions for the down,
 * normal and rollover cases. It also offers RemoveAction and a read-only appearance on-state name.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(IWidgetFactory), 16777216)]
    [Version(16777216)]
    [ActivatableAttribute(16777216)]
    public sealed class Widget : IAnnot, IWidgetClass, IStringable
    {
        public extern Widget();
        public extern Widget([In] Annot annot);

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
        /// GetAppearanceOnStateName has no setter here, so it is read-only from this class, while
        /// the appearance state itself can be written with SetAppearanceState.
        /// </summary>
        public extern string GetAppearanceOnStateName();
        public extern string GetAppearanceState();
        public extern int GetMKBackgroundColor();
        /// <summary>
        /// The MK border color has its own accessor pair, separate from GetBorderColor and
        /// SetBorderColor above; nothing in this class shows one pair updating the other.
        /// </summary>
        public extern int GetMKBorderColor();
        public extern string GetMKDownCaption();
        public extern string GetMKNormalCaption();
        public extern string GetMKRolloverCaption();
        public extern void RemoveAction();
        public extern void SetAppearanceState([In] string appearance_state);
        public extern void SetMKBackgroundColor([In] int color);
        public extern void SetMKBorderColor([In] int color);
        public extern void SetMKDownCaption([In] string caption);
        public extern void SetMKNormalCaption([In] string caption);
        public extern void SetMKRolloverCaption([In] string caption);

        // IStringable
        extern string IStringable.ToString();
    }
}
