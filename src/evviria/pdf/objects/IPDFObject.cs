/*
 * Public interface implemented here by PDFArray and PDFDictionary, giving typed value getters, an
 * object number lookup and Release.
 */
namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x06D7471A, 0x751D, 0x5B3D, 0x45, 0xD4, 0xAC, 0x47, 0x00, 0xCC, 0x3F, 0x57)]
    public interface IPDFObject
    {
        bool GetBoolean();
        float GetFloat();
        int GetInteger();
        string GetName();
        int GetObjNum();
        string GetString();
        string GetWideString();
        void Release();

    }
}
