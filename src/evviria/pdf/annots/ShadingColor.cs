/*
 * Holds a pair of uint colors as a closable Windows Runtime object. It is built empty, from two
 * colors, or by copying another ShadingColor, and changed later with Set.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(IShadingColorFactory), 16777216)]
    [Version(16777216)]
    [ActivatableAttribute(16777216)]
    public sealed class ShadingColor : global::Windows.Foundation.IClosable, IShadingColorClass, global::Windows.Foundation.IStringable
    {
        public extern ShadingColor();
        public extern ShadingColor([In] ShadingColor shading_color);
        public extern ShadingColor([In] uint firstcolor, [In] uint secondcolor);

        // IClosable Override
        public extern void Close();

        /// <summary>
        /// Set takes both colors together, in the same first-then-second order as the two-color
        /// constructor, so this class offers no way to change one color alone.
        /// </summary>
        public extern void Set([In] uint firstcolor, [In] uint secondcolor);

        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
