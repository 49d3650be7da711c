using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::WinRT.WindowsRuntimeType]
    public enum State
    {
        /// <summary>
        /// Zero is e_Error, so an unset State reads as an error.
        /// </summary>
        e_Error = 0,
        e_ToBeContinued = 1,
        e_Finished = 2,
    }
}
