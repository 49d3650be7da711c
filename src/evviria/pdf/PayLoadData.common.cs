/*
 * Declares PayLoadData's exclusive contracts. The factory either copies an instance or takes
 * version, crypto filter, file name, 64-bit file size and description.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(1078861775, 6883, 24174, 69, 95, 219, 92, 231, 206, 172, 64)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PayLoadData))]
    internal interface IPayLoadDataClass{
        /// <summary>
        /// Set takes the same five values as the second factory overload, in the same order, so an
        /// existing instance can be refilled with what a new one would be built from.
        /// </summary>
        void Set(float version,string crypto_filter,string file_name,long file_size,string description);
    }
    [Guid(3274609163, 9411, 23857, 77, 231, 119, 192, 35, 181, 164, 255)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PayLoadData))]
    internal interface IPayLoadDataFactory{
        [Overload("CreatePayLoadData1")]
        evviria.pdf.PayLoadData CreatePayLoadData(evviria.pdf. PayLoadData payload_data);
        [Overload("CreatePayLoadData2")]
        evviria.pdf.PayLoadData CreatePayLoadData(float version,string crypto_filter,string file_name,long file_size,string description);
    }
}
