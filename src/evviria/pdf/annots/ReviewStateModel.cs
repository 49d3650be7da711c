/*
 * Internal enum of two state models, 1 and 2, so 0 is unnamed.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    internal enum ReviewStateModel
    {
        e_StateModelMarked = 1,
        e_StateModelReview = 2,
    };
}
