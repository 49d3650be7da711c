/*
 * IGraphicsObjects is public and carries no ExclusiveTo, so types other than GraphicsObjects may
 * implement it. The factory stays exclusive and only copies an existing GraphicsObjects.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(2376100385, 13332, 24340, 112, 55, 190, 35, 34, 165, 60, 32)]
    [Version(16777216)]
    public interface IGraphicsObjects{
        bool GenerateContent();
        bool IsEmpty();
        /// <summary>
        /// The position here is a 64-bit long, unlike the int indexes used across these interfaces.
        /// </summary>
        bool RemoveGraphicsObjectByPosition(long position);
    }
    [Guid(1991208832, 27659, 24046, 96, 59, 179, 149, 188, 121, 190, 217)]
    [Version(16777216)]
    [ExclusiveTo(typeof(GraphicsObjects))]
    internal interface IGraphicsObjectsFactory{
        evviria.pdf.GraphicsObjects CreateGraphicsObjects(evviria.pdf. GraphicsObjects other);
    }
}
