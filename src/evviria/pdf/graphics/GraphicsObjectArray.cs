/*
 * Declares GraphicsObjectArray, a closable array object, with its exclusive instance interface and
 * a factory that builds one from another array. The members cover size and upper bound queries,
 * removal of everything or of a run, and resizing, with no item accessor among them. Both
 * constructors go through Windows Runtime activation, as set by the two Activatable attributes.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(GraphicsObjectArray))]
    [Windows.Foundation.Metadata.GuidAttribute(4271834112, 8852, 24188, 67, 4, 220, 245, 20, 194, 18, 138)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IGraphicsObjectArrayClass
    {
        int GetSize();
        int GetUpperBound();
        void RemoveAll();
        /// <summary>
        /// One call removes a run: nIndex gives where it starts and nCount gives how many elements,
        /// and the bool result reports the outcome.
        /// </summary>
        bool RemoveAt([System.Runtime.InteropServices.In]int nIndex, [System.Runtime.InteropServices.In]int nCount);
        /// <summary>
        /// SetSize takes the new size together with nGrowBy as a separate second argument, so
        /// resizing always passes both.
        /// </summary>
        bool SetSize([System.Runtime.InteropServices.In]int nNewSize, [System.Runtime.InteropServices.In]int nGrowBy);
    }

    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(GraphicsObjectArray))]
    [Windows.Foundation.Metadata.GuidAttribute(500398629,20614,21223,87,62,184,35,233,144,50,170)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IGraphicsObjectArrayFactory
    {
        evviria.pdf.graphics.GraphicsObjectArray CreateGraphicsObjectArray([System.Runtime.InteropServices.In]evviria.pdf.graphics.GraphicsObjectArray other);
    }

    /// <summary>
    /// The version-only Activatable attribute enables the parameterless constructor, and the one
    /// naming IGraphicsObjectArrayFactory sends the copy constructor to CreateGraphicsObjectArray.
    /// </summary>
    [Windows.Foundation.Metadata.ActivatableAttribute(16777216u)]
    [Windows.Foundation.Metadata.ActivatableAttribute(typeof(IGraphicsObjectArrayFactory), 16777216u)]
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class GraphicsObjectArray : Windows.Foundation.IClosable, IGraphicsObjectArrayClass, Windows.Foundation.IStringable
    {
        public extern GraphicsObjectArray();
        public extern GraphicsObjectArray([System.Runtime.InteropServices.In]evviria.pdf.graphics.GraphicsObjectArray other);
        public extern void Close();
        public extern int GetSize();
        public extern int GetUpperBound();
        public extern void RemoveAll();
        public extern bool RemoveAt([System.Runtime.InteropServices.In]int nIndex, [System.Runtime.InteropServices.In]int nCount);
        public extern bool SetSize([System.Runtime.InteropServices.In]int nNewSize, [System.Runtime.InteropServices.In]int nGrowBy);
        extern string Windows.Foundation.IStringable.ToString();
    }


}
