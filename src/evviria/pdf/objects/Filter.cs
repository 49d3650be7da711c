/*
 * Stream filter kinds named after the standard PDF decode filters. e_Unknown is -1, below the
 * other values, which start at zero with e_NoneDecode.
 */
namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.Version(0x01000000)]
    public enum Filter
    {
        e_Unknown = -1,
        e_NoneDecode = 0,
        e_ASCIIHexDecode = 1,
        e_ASCII85Decode = 2,
        e_LZWDecode = 3,
        e_FlateDecode = 4,
        e_RunLengthDecode = 5,
        e_CCITTFaxDecode = 6,
        e_JBIG2Decode = 7,
        e_DCTDecode = 8,
        e_JPXDecode = 9,
        e_Crypt = 10,
    };
}
