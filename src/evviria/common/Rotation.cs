using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::WinRT.WindowsRuntimeType]
    public enum Rotation
    {
        /// <summary>
        /// Values count quarter turns, so 2 * 90 = 180 degrees. Unknown (4) lies outside that
        /// scheme.
        /// </summary>
        e_Rotation0 = 0,
        e_Rotation90 = 1,
        e_Rotation180 = 2,
        e_Rotation270 = 3,
        e_RotationUnknown = 4,
    }
}
