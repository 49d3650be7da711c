/*
 * Names seven states numbered 1 to 7. Even e_StateNone is 7, so default(State), which is 0,
 * matches none of them.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [Version(16777216)] public enum State
    {
        e_StateMarked = 1,
        e_StateUnmarked = 2,
        e_StateAccepted = 3,
        e_StateRejected = 4,
        e_StateCancelled = 5,
        e_StateCompleted = 6,
        e_StateNone = 7,
    }
}
