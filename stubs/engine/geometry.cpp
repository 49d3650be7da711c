// Stand-in for the Evviria SDK's native engine: evviria::common::fxcrt PointF, RectF and RectFArray.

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

// ---------------------------------------------------------------- RectFArray

EV_API void* new_RectFArray__SWIG_0()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new RectFArrayHandle); });
}

EV_API void* new_RectFArray__SWIG_1(void* other)
{
    return guard<void*>(M_FXCRT, nullptr, [&] { return out(new RectFArrayHandle(*as<RectFArrayHandle>(other, "other"))); });
}

EV_API int32_t RectFArray_GetSize(void* self)
{
    return guard<int32_t>(M_FXCRT, 0, [&] { return int32_t(as<RectFArrayHandle>(self)->rects.size()); });
}

EV_API int32_t RectFArray_GetUpperBound(void* self)
{
    return guard<int32_t>(M_FXCRT, -1, [&] { return int32_t(as<RectFArrayHandle>(self)->rects.size()) - 1; });
}

EV_API void RectFArray_RemoveAll(void* self)
{
    guard_void(M_FXCRT, [&] { as<RectFArrayHandle>(self)->rects.clear(); });
}

// Removes `count` rectangles from `index`; false when they are not all in the array.
EV_API int32_t RectFArray_RemoveAt(void* self, int32_t index, int32_t count)
{
    return guard<int32_t>(M_FXCRT, 0, [&] {
        std::vector<RectFHandle>& r = as<RectFArrayHandle>(self)->rects;
        if (index < 0 || count < 0 || size_t(index) + size_t(count) > r.size()) return 0;
        r.erase(r.begin() + index, r.begin() + index + count);
        return 1;
    });
}

// New rectangles are empty; grow_by (the allocation step) is taken and not interpreted.
EV_API int32_t RectFArray_SetSize(void* self, int32_t new_size, int32_t grow_by)
{
    return guard<int32_t>(M_FXCRT, 0, [&] {
        if (new_size < 0) return 0;
        as<RectFArrayHandle>(self)->rects.resize(size_t(new_size));
        return 1;
    });
}

EV_API void* RectFArray_GetAt(void* self, int32_t index)
{
    return guard<void*>(M_FXCRT, nullptr, [&] {
        std::vector<RectFHandle>& r = as<RectFArrayHandle>(self)->rects;
        if (index < 0 || size_t(index) >= r.size())
            fail_range("index", "rectangle " + std::to_string(index) + " of " + std::to_string(r.size()));
        return out(new RectFHandle(r[size_t(index)]));
    });
}

EV_API void delete_RectFArray(void* p) { destroy(p); }
