/*
 * Declares MarkedContent, a closable collection of items, with its exclusive instance interface.
 * Items are read by position for their MCID and tag name, while HasTag and RemoveItem work by tag
 * name. It has no Activatable or Static attribute.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(MarkedContent))]
    [Windows.Foundation.Metadata.GuidAttribute(1468881645,52225,22102,93,165,113,150,40,227,242,2)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IMarkedContentClass
    {
        int GetItemCount();
        /// <summary>
        /// Reading walks positions up to GetItemCount, but removal takes a name, so code holding a
        /// position gets the name with GetItemTagName before calling RemoveItem.
        /// </summary>
        int GetItemMCID([System.Runtime.InteropServices.In]int index);
        string GetItemTagName([System.Runtime.InteropServices.In]int index);
        bool HasTag([System.Runtime.InteropServices.In]string tag_name);
        bool RemoveItem([System.Runtime.InteropServices.In]string tag_name);
    }

    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class MarkedContent : Windows.Foundation.IClosable, IMarkedContentClass, Windows.Foundation.IStringable
    {
        public extern void Close();
        public extern int GetItemCount();
        public extern int GetItemMCID([System.Runtime.InteropServices.In]int index);
        public extern string GetItemTagName([System.Runtime.InteropServices.In]int index);
        public extern bool HasTag([System.Runtime.InteropServices.In]string tag_name);
        public extern bool RemoveItem([System.Runtime.InteropServices.In]string tag_name);
        extern string Windows.Foundation.IStringable.ToString();
    }
}
