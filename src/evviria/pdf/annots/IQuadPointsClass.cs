/*
 * Empty WinRT interface restricted to QuadPoints; it declares no members, only version and GUID.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(QuadPoints))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(2199469846u, 26579, 16700, 232, 126, 252, 13, 245, 110, 85, 26)]
    internal interface IQuadPointsClass
    {
    }
}
