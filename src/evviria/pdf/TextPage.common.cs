/*
 * Declares TextPage's exclusive instance interface, which covers character count, character
 * ranges, point hit-testing with a tolerance, and rectangle counts per range.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(1232823840, 49707, 22205, 68, 135, 147, 84, 126, 137, 217, 184)]
    [Version(16777216)]
    [ExclusiveTo(typeof(TextPage))]
    internal interface ITextPageClass{
        int GetCharCount();
        string GetChars(int start,int count);
        int GetIndexAtPos(float x,float y,float tolerance);
        int GetTextRectCount(int start,int count);
        bool IsEmpty();
    }
}
