// Stand-in for the Evviria SDK's native engine: evviria::common::fxcrt PointF and RectF.

#include "geometry.h"

namespace ev {

void* new_rectf(QPDFObjectHandle a)
{
    if (!a.isRectangle()) return out(new RectFHandle);
    QPDFObjectHandle::Rectangle r = a.getArrayAsRectangle();
    return out(new RectFHandle(float(r.llx), float(r.lly), float(r.urx), float(r.ury)));
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- PointF

EV_API void* new_PointF__SWIG_1(float x, float y)
{
    return guard<void*>(M_FXCRT, nullptr, [&] { return out(new PointFHandle(x, y)); });
}

EV_API float PointF_x_get(void* self)
{
    return guard<float>(M_FXCRT, 0.0f, [&] { return as<PointFHandle>(self)->x; });
}

EV_API float PointF_y_get(void* self)
{
    return guard<float>(M_FXCRT, 0.0f, [&] { return as<PointFHandle>(self)->y; });
}

EV_API void delete_PointF(void* p) { destroy(p); }

// ---------------------------------------------------------------- RectF

EV_API void* new_RectF__SWIG_1(float left, float bottom, float right, float top)
{
    return guard<void*>(M_FXCRT, nullptr, [&] { return out(new RectFHandle(left, bottom, right, top)); });
}

EV_API float RectF_left_get(void* self)
{
    return guard<float>(M_FXCRT, 0.0f, [&] { return as<RectFHandle>(self)->left; });
}

EV_API float RectF_bottom_get(void* self)
{
    return guard<float>(M_FXCRT, 0.0f, [&] { return as<RectFHandle>(self)->bottom; });
}

EV_API float RectF_right_get(void* self)
{
    return guard<float>(M_FXCRT, 0.0f, [&] { return as<RectFHandle>(self)->right; });
}

EV_API float RectF_top_get(void* self)
{
    return guard<float>(M_FXCRT, 0.0f, [&] { return as<RectFHandle>(self)->top; });
}

EV_API void delete_RectF(void* p) { destroy(p); }
