// Stand-in for the Evviria SDK's native engine: the value types of evviria::common::fxcrt
// that annotations (and other areas) pass by pointer: PointF, RectF and RectFArray. Each is a
// plain heap object (an ev::Handle) holding its numbers; geometry.cpp exports their
// constructors, field getters and delete_ entry points (FXCRT module).
#pragma once

#include "engine.h"

#include <vector>

namespace ev {

struct PointFHandle : Handle {             // PointF
    float x = 0, y = 0;
    PointFHandle() = default;
    PointFHandle(float x_, float y_) : x(x_), y(y_) {}
};

struct RectFHandle : Handle {              // RectF (evviria.common.fxcrt.Rect)
    float left = 0, bottom = 0, right = 0, top = 0;
    RectFHandle() = default;
    RectFHandle(float l, float b, float r, float t) : left(l), bottom(b), right(r), top(t) {}
};

struct RectFArrayHandle : Handle {        // RectFArray
    std::vector<RectFHandle> rects;
};

// A RectF handle (owned by the caller) for a PDF rectangle array; a missing or
// malformed array gives the empty rectangle.
void* new_rectf(QPDFObjectHandle rect_array);

}  // namespace ev
