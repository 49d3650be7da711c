// Stand-in for the Evviria SDK's native engine: evviria::common::fxcrt Point, PointF, RectF, RectI, RectFArray,
// FloatArray, Int32Array and PointFArray, and evviria::common::Path.

#include "geometry.h"
#include "render.h"

namespace ev {

void* new_rectf(QPDFObjectHandle a)
{
    if (!a.isRectangle()) return out(new RectFHandle);
    QPDFObjectHandle::Rectangle r = a.getArrayAsRectangle();
    return out(new RectFHandle(float(r.llx), float(r.lly), float(r.urx), float(r.ury)));
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Point, PointF

#define EV_POINT(Name, H, T)                                                                                        \
    EV_API void* new_##Name##__SWIG_0() { return guard<void*>(M_FXCRT, nullptr, [] { return out(new H); }); }      \
    EV_API void* new_##Name##__SWIG_1(T x, T y) { return guard<void*>(M_FXCRT, nullptr, [&] { return out(new H(x, y)); }); } \
    EV_API void* new_##Name##__SWIG_2(void* other)                                                                  \
    {                                                                                                               \
        return guard<void*>(M_FXCRT, nullptr, [&] { return out(new H(*as<H>(other, "other"))); });                  \
    }                                                                                                               \
    EV_API void Name##_Set__SWIG_0(void* self, T x, T y) { guard_void(M_FXCRT, [&] { *as<H>(self) = H(x, y); }); }  \
    EV_API void Name##_Set__SWIG_1(void* self, void* psv) { guard_void(M_FXCRT, [&] { *as<H>(self) = *as<H>(psv, "psv"); }); } \
    EV_API void Name##_Add(void* self, T x, T y) { guard_void(M_FXCRT, [&] { H* p = as<H>(self); p->x += x, p->y += y; }); } \
    EV_API void Name##_Subtract(void* self, T x, T y) { guard_void(M_FXCRT, [&] { H* p = as<H>(self); p->x -= x, p->y -= y; }); } \
    EV_API void Name##_Reset(void* self) { guard_void(M_FXCRT, [&] { *as<H>(self) = H(); }); }                      \
    EV_API T Name##_x_get(void* self) { return guard<T>(M_FXCRT, 0, [&] { return as<H>(self)->x; }); }              \
    EV_API T Name##_y_get(void* self) { return guard<T>(M_FXCRT, 0, [&] { return as<H>(self)->y; }); }              \
    EV_API void Name##_x_set(void* self, T x) { guard_void(M_FXCRT, [&] { as<H>(self)->x = x; }); }                 \
    EV_API void Name##_y_set(void* self, T y) { guard_void(M_FXCRT, [&] { as<H>(self)->y = y; }); }                 \
    EV_API void delete_##Name(void* p) { destroy(p); }
EV_POINT(Point, PointHandle, int32_t)
EV_POINT(PointF, PointFHandle, float)
#undef EV_POINT

// ---------------------------------------------------------------- RectF

EV_API void* new_RectF__SWIG_0()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new RectFHandle); });
}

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

// ---------------------------------------------------------------- RectI

EV_API void* new_RectI__SWIG_1(int32_t left1, int32_t top1, int32_t right1, int32_t bottom1)
{
    return guard<void*>(M_FXCRT, nullptr, [&] { return out(new RectIHandle(left1, top1, right1, bottom1)); });
}

EV_API int32_t RectI_Width(void* self)
{
    return guard<int32_t>(M_FXCRT, 0, [&] { return as<RectIHandle>(self)->right - as<RectIHandle>(self)->left; });
}

EV_API int32_t RectI_Height(void* self)
{
    return guard<int32_t>(M_FXCRT, 0, [&] { return as<RectIHandle>(self)->bottom - as<RectIHandle>(self)->top; });
}

EV_API int32_t RectI_IsEmpty(void* self)
{
    return guard<int32_t>(M_FXCRT, 1, [&] {
        RectIHandle* r = as<RectIHandle>(self);
        return r->right <= r->left || r->bottom <= r->top ? 1 : 0;
    });
}

// Its width and height fit in 32 bits.
EV_API int32_t RectI_Valid(void* self)
{
    return guard<int32_t>(M_FXCRT, 0, [&] {
        RectIHandle* r = as<RectIHandle>(self);
        int64_t w = int64_t(r->right) - r->left, h = int64_t(r->bottom) - r->top;
        return w == int32_t(w) && h == int32_t(h) ? 1 : 0;
    });
}

EV_API void RectI_Normalize(void* self)
{
    guard_void(M_FXCRT, [&] {
        RectIHandle* r = as<RectIHandle>(self);
        if (r->left > r->right) std::swap(r->left, r->right);
        if (r->top > r->bottom) std::swap(r->top, r->bottom);
    });
}

EV_API void RectI_Offset(void* self, int32_t dx, int32_t dy)
{
    guard_void(M_FXCRT, [&] {
        RectIHandle* r = as<RectIHandle>(self);
        r->left += dx;
        r->right += dx;
        r->top += dy;
        r->bottom += dy;
    });
}

// (x, y) in [left, right) x [top, bottom).
EV_API int32_t RectI_Contains__SWIG_1(void* self, int32_t x, int32_t y)
{
    return guard<int32_t>(M_FXCRT, 0, [&] {
        RectIHandle* r = as<RectIHandle>(self);
        return x >= r->left && x < r->right && y >= r->top && y < r->bottom ? 1 : 0;
    });
}

// The common part of both rectangles; all zero when they do not meet.
EV_API void RectI_Intersect__SWIG_1(void* self, int32_t left1, int32_t top1, int32_t right1, int32_t bottom1)
{
    guard_void(M_FXCRT, [&] {
        RectIHandle* r = as<RectIHandle>(self);
        *r = RectIHandle(std::max(r->left, left1), std::max(r->top, top1), std::min(r->right, right1), std::min(r->bottom, bottom1));
        if (r->left > r->right || r->top > r->bottom) *r = RectIHandle();
    });
}

EV_API void delete_RectI(void* p) { destroy(p); }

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

// ---------------------------------------------------------------- FloatArray, Int32Array, PointFArray
// The rules of fxcrt's array template: SetAt stays within the array, SetAtGrow and Add grow it,
// InsertAt past the end grows it to hold the new elements there, Find from a negative start is -1.

namespace {

bool operator==(const PointFHandle& a, const PointFHandle& b) { return a.x == b.x && a.y == b.y; }

PointFHandle point_arg(void* p) { return *as<PointFHandle>(p, "newElement"); }

template <class T>
int32_t set_at(std::vector<T>& v, int32_t index, const T& x, bool grow)
{
    if (index < 0 || (!grow && size_t(index) >= v.size())) return 0;
    if (size_t(index) >= v.size()) v.resize(size_t(index) + 1);
    v[size_t(index)] = x;
    return 1;
}

template <class T>
int32_t insert_at(std::vector<T>& v, int32_t index, const T& x, int32_t count)
{
    if (index < 0 || count <= 0) return 0;
    if (size_t(index) > v.size()) v.resize(size_t(index));
    v.insert(v.begin() + index, size_t(count), x);
    return 1;
}

template <class T>
int32_t find_from(const std::vector<T>& v, const T& x, int32_t start)
{
    for (size_t i = size_t(start); start >= 0 && i < v.size(); ++i)
        if (v[i] == x) return int32_t(i);
    return -1;
}

// Out of range: 0 (the wrappers check for no error here).
template <class T>
T value_at(const std::vector<T>& v, int32_t index)
{
    return index >= 0 && size_t(index) < v.size() ? v[size_t(index)] : T(0);
}

}  // namespace

// `elem(x)`: the element an argument x gives.
#define EV_ARRAY(Name, H, items, Arg, elem)                                                                      \
    EV_API void* new_##Name##__SWIG_0() { return guard<void*>(M_FXCRT, nullptr, [] { return out(new H); }); }   \
    EV_API void* new_##Name##__SWIG_1(void* other)                                                               \
    {                                                                                                            \
        return guard<void*>(M_FXCRT, nullptr, [&] { return out(new H(*as<H>(other, "other"))); });               \
    }                                                                                                            \
    EV_API int32_t Name##_GetSize(void* self) { return guard<int32_t>(M_FXCRT, 0, [&] { return int32_t(as<H>(self)->items.size()); }); } \
    EV_API int32_t Name##_GetUpperBound(void* self)                                                              \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, -1, [&] { return int32_t(as<H>(self)->items.size()) - 1; });              \
    }                                                                                                            \
    EV_API int32_t Name##_SetSize(void* self, int32_t size, int32_t grow_by)                                     \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, 0, [&] { return size < 0 ? 0 : (as<H>(self)->items.resize(size_t(size)), 1); }); \
    }                                                                                                            \
    EV_API void Name##_RemoveAll(void* self) { guard_void(M_FXCRT, [&] { as<H>(self)->items.clear(); }); }      \
    EV_API int32_t Name##_SetAt(void* self, int32_t index, Arg x)                                                \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, 0, [&] { return set_at(as<H>(self)->items, index, elem(x), false); });   \
    }                                                                                                            \
    EV_API int32_t Name##_SetAtGrow(void* self, int32_t index, Arg x)                                            \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, 0, [&] { return set_at(as<H>(self)->items, index, elem(x), true); });    \
    }                                                                                                            \
    EV_API int32_t Name##_Add(void* self, Arg x)                                                                 \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, 0, [&] { auto& v = as<H>(self)->items; return set_at(v, int32_t(v.size()), elem(x), true); }); \
    }                                                                                                            \
    EV_API int32_t Name##_InsertAt(void* self, int32_t index, Arg x, int32_t count)                              \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, 0, [&] { return insert_at(as<H>(self)->items, index, elem(x), count); }); \
    }                                                                                                            \
    EV_API int32_t Name##_RemoveAt(void* self, int32_t index, int32_t count)                                     \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, 0, [&] {                                                                  \
            auto& v = as<H>(self)->items;                                                                        \
            if (index < 0 || count <= 0 || size_t(index) + size_t(count) > v.size()) return 0;                  \
            v.erase(v.begin() + index, v.begin() + index + count);                                               \
            return 1;                                                                                            \
        });                                                                                                      \
    }                                                                                                            \
    EV_API int32_t Name##_Find(void* self, Arg x, int32_t start)                                                 \
    {                                                                                                            \
        return guard<int32_t>(M_FXCRT, -1, [&] { return find_from(as<H>(self)->items, elem(x), start); });           \
    }                                                                                                            \
    EV_API void delete_##Name(void* p) { destroy(p); }
EV_ARRAY(FloatArray, FloatArrayHandle, values, float, )
EV_ARRAY(Int32Array, Int32ArrayHandle, values, int32_t, )
EV_ARRAY(PointFArray, PointFArrayHandle, points, void*, point_arg)
#undef EV_ARRAY

EV_API float FloatArray_GetAt(void* self, int32_t index)
{
    return guard<float>(M_FXCRT, 0.0f, [&] { return value_at(as<FloatArrayHandle>(self)->values, index); });
}

EV_API int32_t Int32Array_GetAt(void* self, int32_t index)
{
    return guard<int32_t>(M_FXCRT, 0, [&] { return value_at(as<Int32ArrayHandle>(self)->values, index); });
}

// Out of range: the point (0, 0) (the wrapper checks for no error here).
EV_API void* PointFArray_GetAt(void* self, int32_t index)
{
    return guard<void*>(M_FXCRT, nullptr, [&] {
        const std::vector<PointFHandle>& v = as<PointFArrayHandle>(self)->points;
        return out(new PointFHandle(index >= 0 && size_t(index) < v.size() ? v[size_t(index)] : PointFHandle()));
    });
}

// ---------------------------------------------------------------- Path

namespace {

PathHandle& path_of(void* self) { return *as<PathHandle>(self); }

size_t point_index(PathHandle& p, int32_t index)
{
    if (index < 0 || size_t(index) >= p.points.size())
        fail_range("index", "point " + std::to_string(index) + " of " + std::to_string(p.points.size()));
    return size_t(index);
}

PathHandle::Point point(void* p, const char* param, int type)
{
    PointFHandle* pt = as<PointFHandle>(p, param);
    return PathHandle::Point{pt->x, pt->y, type};
}

// LineTo and BezierTo continue a figure: they need a current point.
bool append(PathHandle& p, std::initializer_list<PathHandle::Point> points)
{
    if (p.points.empty()) return false;
    p.points.insert(p.points.end(), points);
    return true;
}

}  // namespace

EV_API void* new_Path__SWIG_0()
{
    return guard<void*>(M_Common, nullptr, [] { return out(new PathHandle); });
}

EV_API void* new_Path__SWIG_1(void* other)
{
    return guard<void*>(M_Common, nullptr, [&] { return out(new PathHandle(*as<PathHandle>(other, "other"))); });
}

EV_API int32_t Path_IsEmpty(void* self)
{
    return guard<int32_t>(M_Common, 1, [&] { return path_of(self).points.empty() ? 1 : 0; });
}

EV_API int32_t Path_GetPointCount(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return int32_t(path_of(self).points.size()); });
}

EV_API void* Path_GetPoint(void* self, int32_t index)
{
    return guard<void*>(M_Common, nullptr, [&] {
        PathHandle& p = path_of(self);
        const PathHandle::Point& pt = p.points[point_index(p, index)];
        return out(new PointFHandle(pt.x, pt.y));
    });
}

EV_API int32_t Path_GetPointType(void* self, int32_t index)
{
    return guard<int32_t>(M_Common, 0, [&] {
        PathHandle& p = path_of(self);
        return p.points[point_index(p, index)].type;
    });
}

EV_API int32_t Path_SetPoint(void* self, int32_t index, void* point, int32_t type)
{
    return guard<int32_t>(M_Common, 0, [&] {
        PathHandle& p = path_of(self);
        size_t i = point_index(p, index);
        if (type < e_TypeMoveTo || type > e_TypeBezierToCloseFigure) fail_arg("type", "unknown point type " + std::to_string(type));
        p.points[i] = ::point(point, "point", type);
        return 1;
    });
}

EV_API int32_t Path_MoveTo(void* self, void* point)
{
    return guard<int32_t>(M_Common, 0, [&] {
        path_of(self).points.push_back(::point(point, "point", e_TypeMoveTo));
        return 1;
    });
}

EV_API int32_t Path_LineTo(void* self, void* point)
{
    return guard<int32_t>(M_Common, 0, [&] { return append(path_of(self), {::point(point, "point", e_TypeLineTo)}) ? 1 : 0; });
}

EV_API int32_t Path_CubicBezierTo(void* self, void* point1, void* point2, void* point3)
{
    return guard<int32_t>(M_Common, 0, [&] {
        return append(path_of(self), {::point(point1, "point1", e_TypeBezierTo), ::point(point2, "point2", e_TypeBezierTo),
                                      ::point(point3, "point3", e_TypeBezierTo)})
                   ? 1 : 0;
    });
}

// Closes the figure the last point ends (false when there is none or it is closed already).
EV_API int32_t Path_CloseFigure(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] {
        PathHandle& p = path_of(self);
        if (p.points.empty()) return 0;
        int& type = p.points.back().type;
        if (type != e_TypeLineTo && type != e_TypeBezierTo) return 0;
        type = type == e_TypeLineTo ? e_TypeLineToCloseFigure : e_TypeBezierToCloseFigure;
        return 1;
    });
}

EV_API int32_t Path_RemovePoint(void* self, int32_t index)
{
    return guard<int32_t>(M_Common, 0, [&] {
        PathHandle& p = path_of(self);
        p.points.erase(p.points.begin() + std::ptrdiff_t(point_index(p, index)));
        return 1;
    });
}

EV_API int32_t Path_AppendRect(void* self, void* rect)
{
    return guard<int32_t>(M_Common, 0, [&] {
        RectFHandle* r = as<RectFHandle>(rect, "rect");
        path_of(self).points.insert(path_of(self).points.end(),
                                    {{r->left, r->bottom, e_TypeMoveTo}, {r->right, r->bottom, e_TypeLineTo},
                                     {r->right, r->top, e_TypeLineTo}, {r->left, r->top, e_TypeLineToCloseFigure}});
        return 1;
    });
}

// The ellipse inside `rect`: four cubic Bézier quarters from its right-hand point, anticlockwise.
EV_API int32_t Path_AppendEllipse(void* self, void* rect)
{
    return guard<int32_t>(M_Common, 0, [&] {
        RectFHandle* r = as<RectFHandle>(rect, "rect");
        const float k = 0.5522848f;
        float cx = (r->left + r->right) / 2, cy = (r->bottom + r->top) / 2;
        float rx = (r->right - r->left) / 2, ry = (r->top - r->bottom) / 2, kx = k * rx, ky = k * ry;
        int b = e_TypeBezierTo;
        path_of(self).points.insert(path_of(self).points.end(),
                                    {{cx + rx, cy, e_TypeMoveTo},
                                     {cx + rx, cy + ky, b}, {cx + kx, cy + ry, b}, {cx, cy + ry, b},
                                     {cx - kx, cy + ry, b}, {cx - rx, cy + ky, b}, {cx - rx, cy, b},
                                     {cx - rx, cy - ky, b}, {cx - kx, cy - ry, b}, {cx, cy - ry, b},
                                     {cx + kx, cy - ry, b}, {cx + rx, cy - ky, b}, {cx + rx, cy, e_TypeBezierToCloseFigure}});
        return 1;
    });
}

EV_API void Path_Transform(void* self, void* matrix)
{
    guard_void(M_Common, [&] {
        const Matrix& m = as<MatrixHandle>(matrix, "matrix")->m;
        for (PathHandle::Point& pt : path_of(self).points) {
            double x, y;
            m.apply(pt.x, pt.y, x, y);
            pt.x = float(x), pt.y = float(y);
        }
    });
}

EV_API void Path_Clear(void* self)
{
    guard_void(M_Common, [&] { path_of(self).points.clear(); });
}

EV_API void delete_Path(void* p) { destroy(p); }
