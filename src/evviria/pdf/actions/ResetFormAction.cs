/*
 * A reset-form action is built from a general Action, and the only extra value it exposes is an
 * int flags value, read by GetFlags and written by SetFlags. Sub-action handling and Dispose match
 * the other action classes, and every member is declared extern.
 */
namespace evviria.pdf.actions
{
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.actions.IResetFormActionFactory), 16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class ResetFormAction : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IResetFormActionClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern ResetFormAction([System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);
        // Methods
        public extern int GetSubActionCount();
        public extern bool IsEmpty();
        public extern void RemoveAllSubActions();
        public extern void RemoveSubAction([System.Runtime.InteropServices.In] int index);
        public extern void Dispose();
        public extern int GetFlags();
        /// <summary>
        /// flags is a bare int with no enum type tied to it by the signature, so callers pass the
        /// numeric bits directly.
        /// </summary>
        public extern void SetFlags([System.Runtime.InteropServices.In] int flags);
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
