/*
 * A URI action is built from a general Action and holds a URI string and a boolean track-position
 * setting, each read and written through its own pair of methods. The sub-action and Dispose
 * members mirror the other action classes, and every member is extern.
 */
namespace evviria.pdf.actions
{
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.actions.IURIActionFactory), 16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class URIAction : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IURIActionClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern URIAction([System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);
        // Methods
        public extern int GetSubActionCount();
        public extern bool IsEmpty();
        public extern void RemoveAllSubActions();
        public extern void RemoveSubAction([System.Runtime.InteropServices.In] int index);
        public extern void Dispose();
        public extern string GetURI();
        public extern bool IsTrackPosition();
        public extern void SetTrackPositionFlag([System.Runtime.InteropServices.In] bool is_track_position);
        /// <summary>
        /// The uri parameter is a string, not a System.Uri, so no URI syntax is checked by its C#
        /// type.
        /// </summary>
        public extern void SetURI([System.Runtime.InteropServices.In] string uri);
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
