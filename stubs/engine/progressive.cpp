// Stand-in for the Evviria SDK's native engine: evviria::common::Progressive (a long
// operation run step by step, asking the host's PauseCallback between steps) and
// evviria::common::Range (page index segments with an all/even/odd filter).

#include "engine.h"

namespace ev {

int Progressive::run()
{
    if (state != e_ToBeContinued) return state;
    try {
        for (;;) {
            if (step(*this)) {
                state = e_Finished;
                rate = 100;
                if (on_done) {
                    auto done = std::move(on_done);
                    on_done = nullptr;
                    done();
                }
                return state;
            }
            if (ask_pause(pause)) return state;
        }
    } catch (...) {
        state = e_Error;
        throw;
    }
}

Progressive::~Progressive()
{
    if (on_done) {
        try {
            on_done();
        } catch (...) {
        }
    }
}

void* start_progressive(std::unique_ptr<Progressive> p)
{
    p->run();  // throws: the caller raises and no handle is made
    return out(p.release());
}

std::vector<int> RangeHandle::indexes(int count) const
{
    std::vector<int> r;
    if (segments.empty()) {
        for (int i = 0; i < count; ++i) r.push_back(i);
        return r;
    }
    for (const Segment& s : segments) {
        if (s.start < 0 || s.start >= count || s.end < 0 || s.end >= count)
            fail_range("page_range", "segment " + std::to_string(s.start) + ".." + std::to_string(s.end) +
                                         " is outside the pages 0.." + std::to_string(count - 1));
        int step = s.start <= s.end ? 1 : -1;
        for (int i = s.start;; i += step) {
            bool keep = s.filter == 0 || (s.filter == 1 && i % 2 == 0) || (s.filter == 2 && i % 2 != 0);
            if (keep) r.push_back(i);
            if (i == s.end) break;
        }
    }
    return r;
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Progressive

EV_API int32_t Progressive_Continue(void* self)
{
    return guard<int32_t>(M_Common, e_Error, [&] { return as<Progressive>(self)->run(); });
}

EV_API int32_t Progressive_GetRateOfProgress(void* self)
{
    try {
        Progressive* p = as<Progressive>(self);
        return p->rate;
    } catch (...) {
        return 0;  // the wrapper does not check for a pending exception here
    }
}

// A copy continues the same operation: the operation moves out of `other` into one that both
// handles run, each keeping its own state and rate.
EV_API void* new_Progressive(void* other)
{
    return guard<void*>(M_Common, nullptr, [&] {
        Progressive* o = as<Progressive>(other, "other");
        auto op = std::make_shared<Progressive>();
        op->step = std::move(o->step);
        op->on_done = std::move(o->on_done);
        o->on_done = nullptr;
        op->pause = o->pause;
        op->state = o->state;
        op->rate = o->rate;
        o->step = [op](Progressive& self) {
            int state = op->run();
            self.rate = op->rate;
            if (state == e_Error) fail(e_ErrUnknown, "the operation failed");
            return state == e_Finished;
        };
        auto copy = std::make_unique<Progressive>();
        copy->step = o->step;
        copy->pause = o->pause;
        copy->state = o->state;
        copy->rate = o->rate;
        return out(copy.release());
    });
}

EV_API void delete_Progressive(void* p) { destroy(p); }

// ---------------------------------------------------------------- Range
// Filter values: evviria.common.Filter (e_All = 0, e_Even = 1, e_Odd = 2), applied to indexes.

EV_API void* new_Range__SWIG_0()
{
    return guard<void*>(M_Common, nullptr, [] { return out(new RangeHandle); });
}

EV_API void* new_Range__SWIG_1(int32_t index)
{
    return guard<void*>(M_Common, nullptr, [&] {
        auto* r = new RangeHandle;
        r->segments.push_back({index, index, 0});
        return out(r);
    });
}

EV_API void* new_Range__SWIG_2(int32_t start, int32_t end, int32_t filter)
{
    return guard<void*>(M_Common, nullptr, [&] {
        auto* r = new RangeHandle;
        r->segments.push_back({start, end, filter});
        return out(r);
    });
}

EV_API void* new_Range__SWIG_3(void* other)
{
    return guard<void*>(M_Common, nullptr, [&] {
        RangeHandle* o = as<RangeHandle>(other, "other");
        auto* r = new RangeHandle;
        r->segments = o->segments;
        return out(r);
    });
}

// The wrappers of IsEmpty, AddSingle and AddSegment do not check for a pending
// exception: these entry points never raise.
EV_API int32_t Range_IsEmpty(void* self)
{
    RangeHandle* r = nullptr;
    try {
        r = as<RangeHandle>(self);
    } catch (...) {
        return 1;
    }
    return r->segments.empty() ? 1 : 0;
}

EV_API void Range_AddSingle(void* self, int32_t index)
{
    try {
        as<RangeHandle>(self)->segments.push_back({index, index, 0});
    } catch (...) {
    }
}

EV_API void Range_AddSegment(void* self, int32_t start, int32_t end, int32_t filter)
{
    try {
        as<RangeHandle>(self)->segments.push_back({start, end, filter});
    } catch (...) {
    }
}

EV_API int32_t Range_GetSegmentCount(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return int32_t(as<RangeHandle>(self)->segments.size()); });
}

static const RangeHandle::Segment& segment_at(void* self, int32_t i)
{
    RangeHandle* r = as<RangeHandle>(self);
    if (i < 0 || size_t(i) >= r->segments.size())
        fail_range("segment_index", "segment index " + std::to_string(i) + " is out of range (count " +
                                        std::to_string(r->segments.size()) + ")");
    return r->segments[size_t(i)];
}

EV_API int32_t Range_GetSegmentStart(void* self, int32_t i)
{
    return guard<int32_t>(M_Common, -1, [&] { return segment_at(self, i).start; });
}

EV_API int32_t Range_GetSegmentEnd(void* self, int32_t i)
{
    return guard<int32_t>(M_Common, -1, [&] { return segment_at(self, i).end; });
}

EV_API void Range_RemoveAll(void* self)
{
    guard_void(M_Common, [&] { as<RangeHandle>(self)->segments.clear(); });
}

EV_API void delete_Range(void* p) { destroy(p); }
