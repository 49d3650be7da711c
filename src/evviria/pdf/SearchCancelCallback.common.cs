/*
 * This public, non-exclusive callback contract can be implemented by application types.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(2014277580, 19061, 24500, 90, 220, 52, 3, 221, 19, 96, 210)]
    [Version(16777216)]
    public interface ISearchCancelCallback{
        bool NeedToCancelNow();
    }
}
