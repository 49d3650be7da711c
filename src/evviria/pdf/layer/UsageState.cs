/*
 * Layer usage states, numbered explicitly because they cross the runtime boundary as integers.
 */
namespace evviria.pdf.layer
{
    [Windows.Foundation.Metadata.Version(0x01000000)]
    public enum UsageState
    {
        e_StateON = 0,
        e_StateOFF = 1,
        e_StateUnchanged = 2,
        e_StateUndefined = 3,
    };
}
