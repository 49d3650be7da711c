/*
 * Memberless WinRT interface bound exclusively to DefaultAppearance, carrying only version and
 * GUID attributes for metadata.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(DefaultAppearance))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2748322650u, 33854, 49492, 147, 194, 246, 93, 126, 56, 53, 31)]
    internal interface IDefaultAppearanceClass
    {
    }
}
