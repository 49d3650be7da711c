/*
 * A rendition action is constructed from a general Action and adds a JavaScript string getter and
 * setter plus a rendition count. It repeats the sub-action count, removal, emptiness and Dispose
 * calls of the other action classes. All members are extern declarations with no C# body.
 */
namespace evviria.pdf.actions
{
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.actions.IRenditionActionFactory), 16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class RenditionAction : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IRenditionActionClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern RenditionAction([System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);
        // Methods
        public extern int GetSubActionCount();
        public extern bool IsEmpty();
        public extern void RemoveAllSubActions();
        public extern void RemoveSubAction([System.Runtime.InteropServices.In] int index);
        public extern void Dispose();
        public extern string GetJavaScript();
        /// <summary>
        /// The rendition count has only a getter, and no method in this class adds or removes
        /// renditions.
        /// </summary>
        public extern int GetRenditionCount();
        public extern void SetJavaScript([System.Runtime.InteropServices.In] string script);
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
