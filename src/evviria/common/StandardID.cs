using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::WinRT.WindowsRuntimeType]
    public enum StandardID
    {
        /// <summary>
        /// Each family takes four consecutive values in the order plain, B, BI, I. For example,
        /// Times is 8, so TimesBI is 8 + 2 = 10.
        /// </summary>
        e_StdIDCourier = 0,
        e_StdIDCourierB = 1,
        e_StdIDCourierBI = 2,
        e_StdIDCourierI = 3,
        e_StdIDHelvetica = 4,
        e_StdIDHelveticaB = 5,
        e_StdIDHelveticaBI = 6,
        e_StdIDHelveticaI = 7,
        e_StdIDTimes = 8,
        e_StdIDTimesB = 9,
        e_StdIDTimesBI = 10,
        e_StdIDTimesI = 11,
        e_StdIDSymbol = 12,
        e_StdIDZapfDingbats = 13,
    }
}
