/*
 * Wraps a native font built from another font, a standard font identifier, a font file with face
 * index and charset, or a name with styles, charset and weight. Since activation goes only through
 * IFontFactory, there is no parameterless constructor, and every metric and style query is an
 * extern call.
 */
using System;
using Windows.Foundation.Metadata;

namespace evviria.common
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216u)]
    [Activatable(typeof(IFontFactory), 16777216u)]
    public sealed class Font : Windows.Foundation.IClosable, IFontClass, Windows.Foundation.IStringable
    {
        /// <summary>
        /// The four unused integers give this copy constructor five parameters, a count no other
        /// constructor shares.
        /// </summary>
        public extern Font(evviria.common.Font other, int unused1, int unused2, int unused3, int unused4);
        public extern Font(evviria.common.StandardID font_id);
        public extern Font(string font_file_path, int face_index, evviria.common.Charset charset);
        public extern Font(string name, int styles, evviria.common.Charset charset, int weight);
        public extern void Close();
        public extern int GetAscent();
        [Overload("GetCharWidth1")]
        public extern float GetCharWidth(int unicode);
        public extern int GetDescent();
        public extern string GetFamilyName();
        public extern string GetName();
        public extern bool IsBold();
        public extern bool IsEmpty();
        public extern bool IsItalic();
        extern string Windows.Foundation.IStringable.ToString();
    }
}
