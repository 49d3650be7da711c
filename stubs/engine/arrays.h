// Stand-in for the Evviria SDK's native engine: the SWIG arrays of value elements (FieldArray,
// MenuListArray): a vector of copies of the element handles. The wrappers look for a pending
// exception only after the copy constructor, Add and InsertAt: the other calls never raise (an
// index out of range gives NULL from GetAt and changes nothing in RemoveAt).
#pragma once

#include "engine.h"

namespace ev {

template <class E>
struct ArrayOf : Handle {
    std::vector<E> items;
    static ArrayOf* quiet(void* p) { return dynamic_cast<ArrayOf*>(static_cast<Handle*>(p)); }
};

}  // namespace ev

// The entry points of array Name (of element handles E) in module M.
#define EV_ARRAY_ENTRIES(Name, M, E)                                                                                   \
    EV_API void* new_##Name##__SWIG_0() { return ev::guard<void*>(M, nullptr, [] { return ev::out(new ev::ArrayOf<E>); }); } \
    EV_API void* new_##Name##__SWIG_1(void* other)                                                                     \
    {                                                                                                                  \
        return ev::guard<void*>(M, nullptr, [&] { return ev::out(new ev::ArrayOf<E>(*ev::as<ev::ArrayOf<E>>(other, "other"))); }); \
    }                                                                                                                  \
    EV_API void delete_##Name(void* p) { ev::destroy(p); }                                                             \
    EV_API uint32_t Name##_GetSize(void* self)                                                                         \
    {                                                                                                                  \
        auto* a = ev::ArrayOf<E>::quiet(self);                                                                         \
        return a ? uint32_t(a->items.size()) : 0;                                                                      \
    }                                                                                                                  \
    EV_API void* Name##_GetAt(void* self, uint32_t index)                                                              \
    {                                                                                                                  \
        auto* a = ev::ArrayOf<E>::quiet(self);                                                                         \
        return a && index < a->items.size() ? ev::out(new E(a->items[index])) : nullptr;                               \
    }                                                                                                                  \
    EV_API void Name##_InsertAt(void* self, uint32_t index, void* element)                                             \
    {                                                                                                                  \
        ev::guard_void(M, [&] {                                                                                        \
            auto& items = ev::as<ev::ArrayOf<E>>(self)->items;                                                         \
            if (index > items.size()) ev::fail_range("index", "index " + std::to_string(index) + " is out of range"); \
            items.insert(items.begin() + index, *ev::as<E>(element, "element"));                                       \
        });                                                                                                            \
    }                                                                                                                  \
    EV_API void Name##_Add(void* self, void* element)                                                                  \
    {                                                                                                                  \
        auto* a = ev::ArrayOf<E>::quiet(self);                                                                         \
        Name##_InsertAt(self, a ? uint32_t(a->items.size()) : 0, element);                                             \
    }                                                                                                                  \
    EV_API void Name##_RemoveAt(void* self, uint32_t index)                                                            \
    {                                                                                                                  \
        auto* a = ev::ArrayOf<E>::quiet(self);                                                                         \
        if (a && index < a->items.size()) a->items.erase(a->items.begin() + index);                                    \
    }                                                                                                                  \
    EV_API void Name##_RemoveAll(void* self)                                                                           \
    {                                                                                                                  \
        if (auto* a = ev::ArrayOf<E>::quiet(self)) a->items.clear();                                                   \
    }
