/*
 * Declares TextLink's exclusive contracts. A link exposes a URI plus start and end character
 * indexes, and the factory only copies another TextLink.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(1153570151, 49749, 21293, 96, 88, 236, 9, 13, 48, 4, 134)]
    [Version(16777216)]
    [ExclusiveTo(typeof(TextLink))]
    internal interface ITextLinkClass{
        int GetEndCharIndex();
        int GetStartCharIndex();
        string GetURI();
        bool IsEmpty();
    }
    [Guid(321804536, 62589, 22084, 80, 25, 222, 248, 210, 45, 23, 214)]
    [Version(16777216)]
    [ExclusiveTo(typeof(TextLink))]
    internal interface ITextLinkFactory{
        evviria.pdf.TextLink CreateTextLink(evviria.pdf. TextLink other);
    }
}
