/*
 * This internal factory is exclusive to AnnotArray. Its single method builds an AnnotArray from
 * another AnnotArray passed as other, which is the activation path for that argument-taking
 * constructor.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(global::evviria.pdf.annots.AnnotArray))]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Guid(2123941916u, 41092, 22590, 0x66, 156, 146, 99, 102, 96, 136, 158)]
    internal interface IAnnotArrayFactory
    {
        // Methods
        global::evviria.pdf.annots.AnnotArray CreateAnnotArray([System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotArray other);
    }
}
