// Stand-in for the Evviria SDK's native engine: the value types of evviria::common::fxcrt
// that annotations (and other areas) pass by pointer: Point, PointF, RectF, RectI, RectFArray, FloatArray,
// Int32Array, PointFArray and the path of evviria::common (Path). Each is a
// plain heap object (an ev::Handle) holding its numbers; geometry.cpp exports their
// constructors, field getters and delete_ entry points (FXCRT module).
#pragma once

#include "engine.h"

namespace ev {

struct PointFHandle : Handle {             // PointF
    float x = 0, y = 0;
    PointFHandle() = default;
    PointFHandle(float x_, float y_) : x(x_), y(y_) {}
};

struct PointHandle : Handle {              // Point (integers)
    int32_t x = 0, y = 0;
    PointHandle() = default;
    PointHandle(int32_t x_, int32_t y_) : x(x_), y(y_) {}
};

struct RectFHandle : Handle {              // RectF (evviria.common.fxcrt.Rect)
    float left = 0, bottom = 0, right = 0, top = 0;
    RectFHandle() = default;
    RectFHandle(float l, float b, float r, float t) : left(l), bottom(b), right(r), top(t) {}
};

struct RectIHandle : Handle {              // RectI (evviria.common.fxcrt.DeviceRect): device pixels
    int32_t left = 0, top = 0, right = 0, bottom = 0;
    RectIHandle() = default;
    RectIHandle(int32_t l, int32_t t, int32_t r, int32_t b) : left(l), top(t), right(r), bottom(b) {}
};

struct RectFArrayHandle : Handle {        // RectFArray
    std::vector<RectFHandle> rects;
};

struct FloatArrayHandle : Handle {         // FloatArray (a dash array, ...)
    std::vector<float> values;
};

struct Int32ArrayHandle : Handle {         // Int32Array
    std::vector<int32_t> values;
};

// PathPointType values (evviria.common.PathPointType).
enum PathPointType : int {
    e_TypeMoveTo = 1, e_TypeLineTo = 2, e_TypeLineToCloseFigure = 3, e_TypeBezierTo = 4, e_TypeBezierToCloseFigure = 5
};

struct PathHandle : Handle {               // Path: its points in order, each with its PathPointType
    struct Point { float x, y; int type; };
    std::vector<Point> points;
};

struct PointFArrayHandle : Handle {        // PointFArray (vertexes, ...)
    std::vector<PointFHandle> points;
};

// A RectF handle (owned by the caller) for a PDF rectangle array; a missing or
// malformed array gives the empty rectangle.
void* new_rectf(QPDFObjectHandle rect_array);

}  // namespace ev
