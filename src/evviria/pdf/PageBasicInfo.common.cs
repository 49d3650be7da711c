/*
 * Declares PageBasicInfo's exclusive factory. It either copies another instance or builds one from
 * width, height and a Rotation.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(3766039834, 35871, 21544, 80, 245, 80, 191, 82, 99, 8, 217)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PageBasicInfo))]
    internal interface IPageBasicInfoFactory{
        [Overload("CreatePageBasicInfo1")]
        evviria.pdf.PageBasicInfo CreatePageBasicInfo(evviria.pdf. PageBasicInfo page_info);
        [Overload("CreatePageBasicInfo2")]
        evviria.pdf.PageBasicInfo CreatePageBasicInfo(float width,float height,evviria.common. Rotation rotation);
    }
}
