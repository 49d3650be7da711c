/*
 * Declares Metadata's exclusive instance and factory interfaces. A Metadata object is built from a
 * PDFDoc alone and offers string-keyed lookup and removal plus an emptiness check.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(1848911296, 43192, 22214, 92, 169, 65, 152, 149, 70, 71, 47)]
    [Version(16777216)]
    [ExclusiveTo(typeof(Metadata))]
    internal interface IMetadataClass{
        bool HasKey(string key);
        bool IsEmpty();
        void RemoveCustomerKey(string key);
    }
    [Guid(3927510450, 50827, 20825, 78, 157, 236, 92, 221, 178, 97, 211)]
    [Version(16777216)]
    [ExclusiveTo(typeof(Metadata))]
    internal interface IMetadataFactory{
        evviria.pdf.Metadata CreateMetadata(evviria.pdf. PDFDoc document);
    }
}
