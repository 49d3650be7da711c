/*
 * Public enum of text rendering modes that repeats the internal TextRenderingMode's names and
 * values; the second CreateTextState overload takes it.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public enum Mode
    {
        e_ModeFill = 0,  
        e_ModeStroke = 1,  
        e_ModeFillStroke = 2,  
        e_ModeInvisible = 3,  
        e_ModeFillClip = 4,  
        e_ModeStrokeClip = 5,  
        e_ModeFillStrokeClip = 6,  
        e_ModeClip = 7,  
    }
}
