// Stand-in for the Evviria SDK's native engine: evviria::pdf::layer (LayerTree, LayerNode,
// LayerContext). Layers are the document's optional content: the catalog's /OCProperties
// with its optional content groups (/OCGs) and default configuration /D. The layer tree is
// /D /Order: a layer node is an OCG, whose children are the array that follows it there; a
// node without a layer is a label array ("label" child child ...); the root is /Order itself.
// Usage states are the OCG's /Usage entries (/View /ViewState, /Export /ExportState, /Print
// /Subtype /PrintState, /Zoom /min /max), listed in /D /AS so that viewers apply them. A layer
// context is a set of visibility states for a usage: taken from /D (/BaseState, /ON, /OFF) and
// the OCGs' usage for it (a zoom context: at the magnification drawn at, 100% when asked
// directly), then set by the host. A layer's graphics objects are the page content marked with
// it (graphics.cpp).

#include "engine.h"
#include "objects.h"
#include "render.h"
#include "security.h"

#include <map>

namespace ev {

namespace {

// LayerState and LayerUsageKind values.
enum { e_StateON = 0, e_StateOFF = 1, e_StateUnchanged = 2, e_StateUndefined = 3 };
enum { e_UsageView = 0, e_UsageDesign = 1, e_UsagePrint = 2, e_UsageExport = 3, e_UsageZoom = 4 };

QPDFObjectHandle null() { return QPDFObjectHandle::newNull(); }
QPDFObjectHandle name(const char* n) { return QPDFObjectHandle::newName(n); }

bool same(QPDFObjectHandle a, QPDFObjectHandle b)
{
    if (a.isIndirect() || b.isIndirect()) return a.isIndirect() && b.isIndirect() && a.getObjGen() == b.getObjGen();
    return a.isSameObjectAs(b);
}

bool starts_with_label(QPDFObjectHandle array)
{
    return array.isArray() && array.getArrayNItems() > 0 && array.getArrayItem(0).isString();
}

// The catalog's /OCProperties, its /D and /D /Order, made when missing.
QPDFObjectHandle oc_properties(QPDF& q)
{
    QPDFObjectHandle root = q.getRoot();
    QPDFObjectHandle props = root.getKey("/OCProperties");
    if (!props.isDictionary()) {
        props = QPDFObjectHandle::newDictionary();
        root.replaceKey("/OCProperties", props);
        // Optional content is PDF 1.5: the catalog's /Version raises an older header's version.
        QPDFObjectHandle version = root.getKey("/Version");
        std::string current = version.isName() ? version.getName().substr(1) : q.getPDFVersion();
        if (current < "1.5") root.replaceKey("/Version", name("/1.5"));
    }
    QPDFObjectHandle ocgs = props.getKey("/OCGs");
    if (!ocgs.isArray()) {
        ocgs = QPDFObjectHandle::newArray();
        props.replaceKey("/OCGs", ocgs);
    }
    QPDFObjectHandle config = props.getKey("/D");
    if (!config.isDictionary()) {
        config = QPDFObjectHandle::newDictionary();
        props.replaceKey("/D", config);
    }
    if (!config.getKey("/Order").isArray()) {  // without an order every group stands at the top level
        QPDFObjectHandle order = QPDFObjectHandle::newArray();
        for (QPDFObjectHandle ocg : ocgs.getArrayAsVector())
            if (ocg.isDictionary()) order.appendItem(ocg);
        config.replaceKey("/Order", order);
    }
    return props;
}

QPDFObjectHandle config_of(QPDF& q)
{
    QPDFObjectHandle props = q.getRoot().getKey("/OCProperties");
    return props.isDictionary() ? props.getKey("/D") : null();
}

// `array` (of the configuration) with `ocg` removed, or added when `add`; made when missing.
void set_membership(QPDFObjectHandle holder, const char* key, QPDFObjectHandle ocg, bool add)
{
    QPDFObjectHandle array = holder.getKey(key);
    if (!array.isArray()) {
        if (!add) return;
        array = QPDFObjectHandle::newArray();
        holder.replaceKey(key, array);
    }
    bool found = false;
    for (int i = array.getArrayNItems() - 1; i >= 0; --i)
        if (same(array.getArrayItem(i), ocg)) {
            if (add && !found) found = true;
            else array.eraseItem(i);
        }
    if (add && !found) array.appendItem(ocg);
}

bool contains(QPDFObjectHandle array, QPDFObjectHandle ocg)
{
    if (!array.isArray()) return false;
    for (QPDFObjectHandle item : array.getArrayAsVector())
        if (same(item, ocg)) return true;
    return false;
}

struct NodeHandle : DocObject {          // LayerNode (obj: the OCG, the label array or /Order; null when empty)
    enum Kind { Root, Layer, Label } kind;
    QPDFObjectHandle container;          // the array holding the node (null for the root)
    NodeHandle(DocPtr d, QPDFObjectHandle o, Kind k, QPDFObjectHandle c)
        : DocObject(std::move(d), std::move(o)), kind(k), container(std::move(c)) {}
};

struct NodeArrayHandle : Handle {        // LayerNodeArray
    std::vector<NodeHandle> nodes;
};

struct TreeHandle : Handle {             // LayerTree
    DocPtr doc;
    explicit TreeHandle(DocPtr d) : doc(std::move(d)) {}
};

struct PrintDataHandle : Handle {        // LayerPrintData
    std::string subtype;
    int print_state = e_StateUndefined;
};

struct ZoomDataHandle : Handle {         // LayerZoomData (max_factor 0 or less: no maximum)
    float min_factor = 0, max_factor = 0;
};

struct ContextHandle : Handle {          // LayerContext
    DocPtr doc;
    int usage;
    // visibility set by the host, by OCG; shared with the renderers the context is set on
    std::shared_ptr<std::map<QPDFObjGen, bool>> states = std::make_shared<std::map<QPDFObjGen, bool>>();
    ContextHandle(DocPtr d, int u) : doc(std::move(d)), usage(u) {}
};

NodeHandle* node_of(void* p, const char* param = "this")
{
    NodeHandle* n = as<NodeHandle>(p, param);
    if (n->obj.isNull()) fail(e_ErrHandle, std::string("the layer node '") + param + "' is empty");
    return n;
}

// The array holding the node's children and where they start in it; null when the layer
// node has none yet (made, right after the OCG, when `create`).
QPDFObjectHandle children_array(NodeHandle* n, int& start, bool create)
{
    start = 0;
    if (n->kind == NodeHandle::Root) return n->obj;
    if (n->kind == NodeHandle::Label) {
        start = starts_with_label(n->obj) ? 1 : 0;
        return n->obj;
    }
    QPDFObjectHandle c = n->container;
    int count = c.isArray() ? c.getArrayNItems() : 0;
    for (int i = 0; i < count; ++i) {
        if (!same(c.getArrayItem(i), n->obj)) continue;
        if (i + 1 < count && c.getArrayItem(i + 1).isArray() && !starts_with_label(c.getArrayItem(i + 1)))
            return c.getArrayItem(i + 1);
        if (!create) return null();
        return c.insertItemAndGetNew(i + 1, QPDFObjectHandle::newArray());
    }
    if (create) fail(e_ErrNotFound, "the layer is no longer in the layer tree");
    return null();
}

struct Child {
    int position;                        // index of the child in the array
    NodeHandle::Kind kind;
    QPDFObjectHandle obj;
};

std::vector<Child> children(QPDFObjectHandle array, int start)
{
    std::vector<Child> out;
    if (!array.isArray()) return out;
    int count = array.getArrayNItems();
    for (int i = start; i < count; ++i) {
        QPDFObjectHandle item = array.getArrayItem(i);
        if (item.isDictionary()) {
            out.push_back({i, NodeHandle::Layer, item});
            if (i + 1 < count && array.getArrayItem(i + 1).isArray() && !starts_with_label(array.getArrayItem(i + 1)))
                ++i;  // the layer's own children
        } else if (item.isArray()) {
            out.push_back({i, NodeHandle::Label, item});
        }
    }
    return out;
}

// The node's child `index` (GetChild, RemoveChild); out of range raises.
NodeHandle child_at(NodeHandle* n, int32_t index)
{
    int start;
    QPDFObjectHandle array = children_array(n, start, false);
    std::vector<Child> list = children(array, start);
    if (index < 0 || size_t(index) >= list.size())
        fail_range("index", "child index " + std::to_string(index) + " is out of range (children " +
                                std::to_string(list.size()) + ")");
    return NodeHandle(n->doc, list[size_t(index)].obj, list[size_t(index)].kind, array);
}

// The OCG's usage state for a usage category (/View /ViewState ...), or e_StateUndefined.
int usage_state(QPDFObjectHandle ocg, const char* category, const char* key)
{
    QPDFObjectHandle usage = ocg.getKey("/Usage");
    QPDFObjectHandle entry = usage.isDictionary() ? usage.getKey(category) : null();
    QPDFObjectHandle state = entry.isDictionary() ? entry.getKey(key) : null();
    if (state.isNameAndEquals("/ON")) return e_StateON;
    if (state.isNameAndEquals("/OFF")) return e_StateOFF;
    return e_StateUndefined;
}

// Sets the usage state (or the given entry) and lists the OCG in /D /AS for the event of that
// category (the category's own, unless given).
int set_usage(void* self, int32_t state, const char* category, const char* key, QPDFObjectHandle entry = null(),
              const char* event = nullptr)
{
    NodeHandle* n = node_of(self);
    if (n->kind != NodeHandle::Layer) return 0;
    if (state != e_StateON && state != e_StateOFF && state != e_StateUndefined)
        fail_arg("state", "a layer's " + std::string(category + 1) + " usage is ON, OFF or undefined, not " +
                              std::to_string(state));
    QPDF& q = n->doc->q();
    QPDFObjectHandle ocg = n->obj;
    QPDFObjectHandle usage = ocg.getKey("/Usage");
    if (state == e_StateUndefined) {
        if (usage.isDictionary()) usage.removeKey(category);
    } else {
        if (!usage.isDictionary()) {
            usage = QPDFObjectHandle::newDictionary();
            ocg.replaceKey("/Usage", usage);
        }
        if (entry.isNull()) {
            entry = QPDFObjectHandle::newDictionary();
            entry.replaceKey(key, name(state == e_StateON ? "/ON" : "/OFF"));
        }
        usage.replaceKey(category, entry);
    }
    // /D /AS: the usage application dictionary for this event and category.
    QPDFObjectHandle config = oc_properties(q).getKey("/D");
    QPDFObjectHandle as = config.getKey("/AS");
    if (!as.isArray()) {
        as = QPDFObjectHandle::newArray();
        config.replaceKey("/AS", as);
    }
    QPDFObjectHandle app = null();
    if (!event) event = category;
    for (QPDFObjectHandle a : as.getArrayAsVector())
        if (a.isDictionary() && a.getKey("/Event").isNameAndEquals(event) &&
            a.getKey("/Category").getArrayItem(0).isNameAndEquals(category)) app = a;
    if (app.isNull()) {
        app = QPDFObjectHandle::newDictionary();
        app.replaceKey("/Event", name(event));
        QPDFObjectHandle categories = QPDFObjectHandle::newArray();
        categories.appendItem(name(category));
        app.replaceKey("/Category", categories);
        app = as.appendItemAndGetNew(app);
    }
    set_membership(app, "/OCGs", ocg, state != e_StateUndefined);
    return 1;
}

// The visibility of `ocg` in a context of this usage before the host sets any; `by_usage` (when
// not NULL) tells whether the usage gives it (the OCG's /Usage for it, a zoom context's /Zoom).
bool initial_visibility(QPDF& q, QPDFObjectHandle ocg, int usage, double zoom = 1, bool* by_usage = nullptr)
{
    QPDFObjectHandle config = config_of(q);
    bool visible = !(config.isDictionary() && config.getKey("/BaseState").isNameAndEquals("/OFF"));
    if (config.isDictionary()) {
        if (contains(config.getKey("/ON"), ocg)) visible = true;
        if (contains(config.getKey("/OFF"), ocg)) visible = false;
    }
    int state = e_StateUndefined;
    if (usage == e_UsageView) state = usage_state(ocg, "/View", "/ViewState");
    else if (usage == e_UsagePrint) state = usage_state(ocg, "/Print", "/PrintState");
    else if (usage == e_UsageExport) state = usage_state(ocg, "/Export", "/ExportState");
    if (state != e_StateUndefined) visible = state == e_StateON;
    QPDFObjectHandle range = ocg.getKey("/Usage").getKeyIfDict("/Zoom");
    if (usage == e_UsageZoom && range.isDictionary()) {  // ON from /min (default 0) up to /max (default none)
        QPDFObjectHandle min = range.getKey("/min"), max = range.getKey("/max");
        visible = zoom >= (min.isNumber() ? min.getNumericValue() : 0) && (!max.isNumber() || zoom < max.getNumericValue());
    }
    if (by_usage) *by_usage = state != e_StateUndefined || (usage == e_UsageZoom && range.isDictionary());
    return visible;
}

// The array holding `node` and where in it: the node's own entry (and, for a layer, the array
// of its children right after it) is items [at, at + count).
bool find_entry(NodeHandle* node, QPDFObjectHandle& array, int& at, int& count)
{
    array = node->container;
    int n = array.isArray() ? array.getArrayNItems() : 0;
    for (at = 0; at < n; ++at)
        if (same(array.getArrayItem(at), node->obj)) break;
    if (at == n) return false;
    count = node->kind == NodeHandle::Layer && at + 1 < n && array.getArrayItem(at + 1).isArray() &&
                    !starts_with_label(array.getArrayItem(at + 1))
                ? 2 : 1;
    return true;
}

// The OCGs in `item` (an OCG or an /Order array), into `out`.
void collect_layers(QPDFObjectHandle item, std::vector<QPDFObjectHandle>& out, int depth = 0)
{
    if (item.isDictionary()) out.push_back(item);
    else if (item.isArray() && depth < 32)
        for (QPDFObjectHandle i : item.getArrayAsVector()) collect_layers(i, out, depth + 1);
}

NodeHandle* layer_of(void* self)
{
    NodeHandle* n = node_of(self);
    if (n->kind != NodeHandle::Layer) fail(e_ErrUnsupported, "the layer node has no layer");
    return n;
}

// The array of `order` (or of the arrays in it) holding `ocg`; null when none does.
QPDFObjectHandle holder_of(QPDFObjectHandle order, QPDFObjectHandle ocg, int depth = 0)
{
    for (QPDFObjectHandle item : order.isArray() && depth < 32 ? order.getArrayAsVector() : std::vector<QPDFObjectHandle>()) {
        if (same(item, ocg)) return order;
        QPDFObjectHandle h = holder_of(item, ocg, depth + 1);
        if (!h.isNull()) return h;
    }
    return null();
}

// The states of `source` (a context of c's document): those the host set, and those its usage gives.
std::map<QPDFObjGen, bool> source_states(ContextHandle* c, void* source)
{
    ContextHandle* s = as<ContextHandle>(source, "source_context");
    if (s->doc != c->doc) fail_arg("source_context", "the layer context belongs to another document");
    std::map<QPDFObjGen, bool> states = *s->states;
    std::vector<QPDFObjectHandle> layers;
    collect_layers(s->doc->q().getRoot().getKey("/OCProperties").getKeyIfDict("/OCGs"), layers);
    for (QPDFObjectHandle ocg : layers) {
        bool by_usage = false, visible = initial_visibility(s->doc->q(), ocg, s->usage, 1, &by_usage);
        if (by_usage && ocg.isIndirect()) states.emplace(ocg.getObjGen(), visible);
    }
    return states;
}

// The OCG of a node handed to a context: of the context's document; null for a node without layer.
QPDFObjectHandle context_layer(ContextHandle* c, void* layer)
{
    NodeHandle* n = node_of(layer, "layer");
    if (n->doc != c->doc) fail_arg("layer", "the layer belongs to another document");
    return n->kind == NodeHandle::Layer && n->obj.isIndirect() ? n->obj : null();
}

}  // namespace

bool context_layer_visible(void* context, QPDFObjectHandle ocg, bool fallback, double zoom)
{
    ContextHandle* c = as_opt<ContextHandle>(context, "layer_context");
    if (!c || !ocg.isIndirect()) return fallback;
    auto set = c->states->find(ocg.getObjGen());
    if (set != c->states->end()) return set->second;
    return initial_visibility(c->doc->q(), ocg, c->usage, zoom);
}

std::shared_ptr<Handle> share_layer_context(void* context)
{
    return std::make_shared<ContextHandle>(*as<ContextHandle>(context, "layer_context"));
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- LayerTree

EV_API void* new_LayerTree__SWIG_0(void* document)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        oc_properties(h->doc->q());  // a document without layers gets an empty layer tree
        return out(new TreeHandle(h->doc));
    });
}

EV_API void* LayerTree_GetRootNode(void* self)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        TreeHandle* t = as<TreeHandle>(self);
        QPDFObjectHandle order = oc_properties(t->doc->q()).getKey("/D").getKey("/Order");
        return out(new NodeHandle(t->doc, order, NodeHandle::Root, null()));
    });
}

EV_API void delete_LayerTree(void* p) { destroy(p); }

EV_API int32_t LayerTree_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<TreeHandle>(self)->doc ? 0 : 1; });
}

// /D /BaseState: the state of the layers that /D /ON and /OFF do not name.
EV_API int32_t LayerTree_SetBaseState(void* self, int32_t state)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        static const char* const states[] = {"/ON", "/OFF", "/Unchanged"};
        TreeHandle* t = as<TreeHandle>(self);
        if (state < e_StateON || state > e_StateUnchanged)
            fail_arg("state", "a base state is ON, OFF or Unchanged, not " + std::to_string(state));
        oc_properties(t->doc->q()).getKey("/D").replaceKey("/BaseState", name(states[state]));
        return 1;
    });
}

// The catalog's /OCProperties.
EV_API void* LayerTree_GetDict(void* self)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        TreeHandle* t = as<TreeHandle>(self);
        return object_handle(t->doc, oc_properties(t->doc->q()));
    });
}

EV_API void* LayerTree_GetOCGs(void* self)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        TreeHandle* t = as<TreeHandle>(self);
        return object_handle(t->doc, oc_properties(t->doc->q()).getKey("/OCGs"));
    });
}

// The layers of the /OC marked-content sequences around the object, as nodes of the tree.
EV_API void* GraphicsObject_GetLayers(void* self, void* layer_tree)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        TreeHandle* t = as<TreeHandle>(layer_tree, "layer_tree");
        QPDFObjectHandle order = oc_properties(t->doc->q()).getKey("/D").getKey("/Order");
        auto a = std::make_unique<NodeArrayHandle>();
        for (QPDFObjectHandle ocg : object_layers(t->doc, self))
            a->nodes.emplace_back(t->doc, ocg, NodeHandle::Layer, holder_of(order, ocg));
        return out(a.release());
    });
}

// ---------------------------------------------------------------- LayerNode

EV_API int32_t LayerNode_IsEmpty(void* self)
{
    try {
        return as<NodeHandle>(self)->obj.isNull() ? 1 : 0;
    } catch (...) {
        return 1;  // the wrapper does not look for a pending exception here
    }
}

EV_API int32_t LayerNode_GetChildrenCount(void* self)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        int start;
        QPDFObjectHandle array = children_array(node_of(self), start, false);
        return int32_t(children(array, start).size());
    });
}

EV_API void* LayerNode_GetChild(void* self, int32_t index)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        return out(new NodeHandle(child_at(node_of(self), index)));
    });
}

EV_API void* LayerNode_AddChild(void* self, int32_t index, const char16_t* node_name, int32_t has_layer)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        NodeHandle* n = node_of(self);
        if (!node_name) fail_null("name");
        QPDF& q = n->doc->q();
        int start;
        std::vector<Child> list = children(children_array(n, start, false), start);
        if (index < 0 || size_t(index) > list.size())
            fail_range("index", "child index " + std::to_string(index) + " is out of range (0 to " +
                                    std::to_string(list.size()) + ")");
        QPDFObjectHandle array = children_array(n, start, true);
        int at = size_t(index) < list.size() ? list[size_t(index)].position : array.getArrayNItems();
        QPDFObjectHandle label = QPDFObjectHandle::newUnicodeString(utf8(node_name));
        if (has_layer) {
            QPDFObjectHandle ocg = QPDFObjectHandle::newDictionary();
            ocg.replaceKey("/Type", name("/OCG"));
            ocg.replaceKey("/Name", label);
            ocg = q.makeIndirectObject(ocg);
            QPDFObjectHandle props = oc_properties(q);
            props.getKey("/OCGs").appendItem(ocg);
            set_membership(props.getKey("/D"), "/ON", ocg, true);  // a new layer is visible
            array.insertItem(at, ocg);
            return out(new NodeHandle(n->doc, ocg, NodeHandle::Layer, array));
        }
        QPDFObjectHandle group = QPDFObjectHandle::newArray();
        group.appendItem(label);
        group = array.insertItemAndGetNew(at, group);
        return out(new NodeHandle(n->doc, group, NodeHandle::Label, array));
    });
}

EV_API char16_t* LayerNode_GetName(void* self)
{
    try {  // the wrapper does not look for a pending exception here: the root and empty nodes have no name
        NodeHandle* n = as<NodeHandle>(self);
        if (n->kind == NodeHandle::Layer && n->obj.getKey("/Name").isString())
            return dup_utf16(n->obj.getKey("/Name").getUTF8Value());
        if (n->kind == NodeHandle::Label && starts_with_label(n->obj))
            return dup_utf16(n->obj.getArrayItem(0).getUTF8Value());
    } catch (...) {
    }
    return dup_utf16("");
}

EV_API int32_t LayerNode_SetName(void* self, const char16_t* node_name)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = node_of(self);
        if (!node_name) fail_null("name");
        QPDFObjectHandle label = QPDFObjectHandle::newUnicodeString(utf8(node_name));
        if (n->kind == NodeHandle::Layer) n->obj.replaceKey("/Name", label);
        else if (n->kind == NodeHandle::Label && starts_with_label(n->obj)) n->obj.setArrayItem(0, label);
        else if (n->kind == NodeHandle::Label) n->obj.insertItem(0, label);
        else return 0;  // the root has no name
        return 1;
    });
}

EV_API void* new_LayerNode(void* other)
{
    return guard<void*>(M_Layer, nullptr, [&] { return out(new NodeHandle(*as<NodeHandle>(other, "other"))); });
}

// A layer in /D /Locked, which viewers do not let the user turn on or off.
EV_API int32_t LayerNode_IsLocked(void* self)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = node_of(self);
        return n->kind == NodeHandle::Layer && contains(config_of(n->doc->q()).getKeyIfDict("/Locked"), n->obj) ? 1 : 0;
    });
}

// Is `intent` (View, Design, ...) among the layer's /Intent names (View when it has none)?
EV_API int32_t LayerNode_HasIntent(void* self, const char16_t* intent)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = node_of(self);
        if (!intent) fail_null("intent");
        if (n->kind != NodeHandle::Layer) return 0;
        QPDFObjectHandle i = n->obj.getKey("/Intent");
        for (QPDFObjectHandle v : i.isArray() ? i.getArrayAsVector() : std::vector<QPDFObjectHandle>{i.isNull() ? name("/View") : i})
            if (v.isNameAndEquals("/" + utf8(intent))) return 1;
        return 0;
    });
}

// Removes the layer's /Usage entry for the usage type (design has none) and its /D /AS listing.
EV_API int32_t LayerNode_RemoveUsage(void* self, int32_t usage_type)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        static const char* const categories[] = {"/View", nullptr, "/Print", "/Export", "/Zoom"};
        if (usage_type < e_UsageView || usage_type > e_UsageZoom)
            fail_range("usage_type", "unknown layer usage type " + std::to_string(usage_type));
        if (!categories[usage_type]) return 0;
        return set_usage(self, e_StateUndefined, categories[usage_type], nullptr, null(), usage_type == e_UsageZoom ? "/View" : nullptr);
    });
}

EV_API int32_t LayerNode_HasLayer(void* self)
{
    return guard<int32_t>(M_Layer, 0, [&] { return node_of(self)->kind == NodeHandle::Layer ? 1 : 0; });
}

EV_API int32_t LayerNode_GetViewUsage(void* self)
{
    return guard<int32_t>(M_Layer, e_StateUndefined, [&] {
        NodeHandle* n = node_of(self);
        return n->kind == NodeHandle::Layer ? usage_state(n->obj, "/View", "/ViewState") : int(e_StateUndefined);
    });
}

EV_API int32_t LayerNode_SetViewUsage(void* self, int32_t state)
{
    return guard<int32_t>(M_Layer, 0, [&] { return set_usage(self, state, "/View", "/ViewState"); });
}

EV_API int32_t LayerNode_GetExportUsage(void* self)
{
    return guard<int32_t>(M_Layer, e_StateUndefined, [&] {
        NodeHandle* n = node_of(self);
        return n->kind == NodeHandle::Layer ? usage_state(n->obj, "/Export", "/ExportState") : int(e_StateUndefined);
    });
}

EV_API int32_t LayerNode_SetExportUsage(void* self, int32_t state)
{
    return guard<int32_t>(M_Layer, 0, [&] { return set_usage(self, state, "/Export", "/ExportState"); });
}

EV_API int32_t LayerNode_SetPrintUsage(void* self, void* data)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        PrintDataHandle* d = as<PrintDataHandle>(data, "data");
        QPDFObjectHandle entry = QPDFObjectHandle::newDictionary();
        if (!d->subtype.empty()) entry.replaceKey("/Subtype", name(("/" + d->subtype).c_str()));
        if (d->print_state == e_StateON || d->print_state == e_StateOFF)
            entry.replaceKey("/PrintState", name(d->print_state == e_StateON ? "/ON" : "/OFF"));
        return set_usage(self, d->print_state, "/Print", "/PrintState", entry);
    });
}

EV_API void* LayerNode_GetPrintUsage(void* self)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        NodeHandle* n = layer_of(self);
        auto d = std::make_unique<PrintDataHandle>();
        d->print_state = usage_state(n->obj, "/Print", "/PrintState");
        QPDFObjectHandle subtype = n->obj.getKey("/Usage").getKeyIfDict("/Print").getKeyIfDict("/Subtype");
        if (subtype.isName()) d->subtype = subtype.getName().substr(1);
        return out(d.release());
    });
}

// /Usage /Zoom, applied on the /View event (PDF 32000-1:2008, 8.11.4.4).
EV_API int32_t LayerNode_SetZoomUsage(void* self, void* data)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        ZoomDataHandle* d = as<ZoomDataHandle>(data, "data");
        if (d->min_factor < 0 || (d->max_factor > 0 && d->max_factor <= d->min_factor))
            fail_arg("data", "the zoom range is empty");
        QPDFObjectHandle entry = QPDFObjectHandle::newDictionary();
        if (d->min_factor > 0) entry.replaceKey("/min", QPDFObjectHandle::newReal(d->min_factor, 4));
        if (d->max_factor > 0) entry.replaceKey("/max", QPDFObjectHandle::newReal(d->max_factor, 4));
        return set_usage(self, e_StateON, "/Zoom", nullptr, entry, "/View");
    });
}

EV_API void* LayerNode_GetZoomUsage(void* self)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        QPDFObjectHandle range = layer_of(self)->obj.getKey("/Usage").getKeyIfDict("/Zoom");
        auto d = std::make_unique<ZoomDataHandle>();
        QPDFObjectHandle min = range.getKeyIfDict("/min"), max = range.getKeyIfDict("/max");
        d->min_factor = min.isNumber() ? float(min.getNumericValue()) : 0;
        d->max_factor = max.isNumber() ? float(max.getNumericValue()) : 0;
        return out(d.release());
    });
}

// A layer shown by default is in /D /ON, one hidden in /D /OFF.
EV_API int32_t LayerNode_SetDefaultVisible(void* self, int32_t is_visible)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = node_of(self);
        if (n->kind != NodeHandle::Layer) return 0;
        QPDFObjectHandle config = oc_properties(n->doc->q()).getKey("/D");
        set_membership(config, "/ON", n->obj, is_visible != 0);
        set_membership(config, "/OFF", n->obj, is_visible == 0);
        return 1;
    });
}

// Is the layer used by the page: named in its /Properties resources, or the /OC of one of its
// XObjects or annotations, or so used in the resources of the forms it holds?
EV_API int32_t LayerNode_IsInPage(void* self, void* page)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = node_of(self);
        PageHandle* p = as<PageHandle>(page, "page");
        if (p->doc != n->doc) fail_arg("page", "the page belongs to another document");
        if (n->kind != NodeHandle::Layer) return 0;
        auto uses = [&](QPDFObjectHandle oc) { return same(oc, n->obj) || contains(oc.getKeyIfDict("/OCGs"), n->obj); };
        std::set<QPDFObjGen> seen;   // the forms looked into
        std::function<bool(QPDFObjectHandle)> in = [&](QPDFObjectHandle res) {
            QPDFObjectHandle props = res.getKeyIfDict("/Properties"), xobjects = res.getKeyIfDict("/XObject");
            for (const std::string& k : props.isDictionary() ? props.getKeys() : std::set<std::string>())
                if (uses(props.getKey(k))) return true;
            for (const std::string& k : xobjects.isDictionary() ? xobjects.getKeys() : std::set<std::string>())
                if (xobjects.getKey(k).isStream() && (uses(xobjects.getKey(k).getDict().getKey("/OC")) ||
                    (seen.insert(xobjects.getKey(k).getObjGen()).second && in(xobjects.getKey(k).getDict().getKey("/Resources")))))
                    return true;
            return false;
        };
        if (in(QPDFPageObjectHelper(p->obj).getAttribute("/Resources", false))) return 1;
        QPDFObjectHandle annots = p->obj.getKey("/Annots");
        for (QPDFObjectHandle a : annots.isArray() ? annots.getArrayAsVector() : std::vector<QPDFObjectHandle>())
            if (uses(a.getKeyIfDict("/OC"))) return 1;
        return 0;
    });
}

EV_API int32_t LayerNode_AddGraphicsObject(void* self, void* page, void* graphicsobject)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = layer_of(self);
        if (as<PageHandle>(page, "page")->doc != n->doc) fail_arg("page", "the page belongs to another document");
        return mark_object(page, graphicsobject, n->obj) ? 1 : 0;
    });
}

EV_API void* LayerNode_GetGraphicsObjects(void* self, void* page)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        NodeHandle* n = layer_of(self);
        if (as<PageHandle>(page, "page")->doc != n->doc) fail_arg("page", "the page belongs to another document");
        return marked_objects(page, n->obj);
    });
}

EV_API int32_t LayerNode_RemoveGraphicsObject(void* self, void* graphics_object)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = layer_of(self);
        return unmark_object(n->doc, graphics_object, n->obj) ? 1 : 0;
    });
}

// Removes the child (with its children) from the tree, and its layers from the document's
// optional content.
EV_API int32_t LayerNode_RemoveChild(void* self, int32_t index)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = node_of(self);
        NodeHandle child = child_at(n, index);
        QPDFObjectHandle holder;
        int at, count;
        find_entry(&child, holder, at, count);
        std::vector<QPDFObjectHandle> layers;
        for (int i = 0; i < count; ++i) collect_layers(holder.getArrayItem(at + i), layers);
        for (int i = 0; i < count; ++i) holder.eraseItem(at);
        QPDFObjectHandle props = oc_properties(n->doc->q());
        for (QPDFObjectHandle ocg : layers)
            for (const char* key : {"/ON", "/OFF"}) set_membership(props.getKey("/D"), key, ocg, false);
        for (QPDFObjectHandle ocg : layers) {
            QPDFObjectHandle ocgs = props.getKey("/OCGs");
            for (int i = ocgs.getArrayNItems() - 1; i >= 0; --i)
                if (same(ocgs.getArrayItem(i), ocg)) ocgs.eraseItem(i);
        }
        return 1;
    });
}

// Moves the node (with its children) to be child `index` of `parent_layer_node`; not under itself.
EV_API int32_t LayerNode_MoveTo(void* self, void* parent_layer_node, int32_t index)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        NodeHandle* n = node_of(self);
        NodeHandle* parent = node_of(parent_layer_node, "parent_layer_node");
        if (parent->doc != n->doc) fail_arg("parent_layer_node", "the node belongs to another document");
        QPDFObjectHandle holder;
        int at, count;
        if (n->kind == NodeHandle::Root || !find_entry(n, holder, at, count)) return 0;
        std::vector<QPDFObjectHandle> inside;
        for (int i = 0; i < count; ++i) collect_layers(holder.getArrayItem(at + i), inside);
        if (same(parent->obj, n->obj)) return 0;
        for (QPDFObjectHandle ocg : inside)
            if (same(ocg, parent->obj)) return 0;
        int start;
        std::vector<Child> list = children(children_array(parent, start, false), start);
        if (index < 0 || size_t(index) > list.size())
            fail_range("index", "child index " + std::to_string(index) + " is out of range (0 to " +
                                    std::to_string(list.size()) + ")");
        std::vector<QPDFObjectHandle> entry;
        for (int i = 0; i < count; ++i) entry.push_back(holder.getArrayItem(at + i));
        for (int i = 0; i < count; ++i) holder.eraseItem(at);
        QPDFObjectHandle array = children_array(parent, start, true);
        list = children(array, start);
        int to = size_t(index) < list.size() ? list[size_t(index)].position : array.getArrayNItems();
        for (int i = 0; i < count; ++i) array.insertItem(to + i, entry[size_t(i)]);
        n->container = array;
        return 1;
    });
}

EV_API void delete_LayerNode(void* p) { destroy(p); }

// ---------------------------------------------------------------- LayerNodeArray
// GetSize, GetAt, RemoveAt and RemoveAll's wrappers read no pending exception: these never raise.

EV_API void* new_LayerNodeArray__SWIG_0() { return out(new NodeArrayHandle); }

EV_API void* new_LayerNodeArray__SWIG_1(void* other)
{
    return guard<void*>(M_Layer, nullptr, [&] { return out(new NodeArrayHandle(*as<NodeArrayHandle>(other, "other"))); });
}

EV_API void delete_LayerNodeArray(void* p) { destroy(p); }

EV_API uint32_t LayerNodeArray_GetSize(void* self)
{
    return quiet<uint32_t>(0, [&] { return uint32_t(as<NodeArrayHandle>(self)->nodes.size()); });
}

// A copy of the node (the caller owns it); NULL past the end.
EV_API void* LayerNodeArray_GetAt(void* self, uint32_t index)
{
    return quiet<void*>(nullptr, [&]() -> void* {
        std::vector<NodeHandle>& n = as<NodeArrayHandle>(self)->nodes;
        return index < n.size() ? out(new NodeHandle(n[index])) : nullptr;
    });
}

EV_API void LayerNodeArray_Add(void* self, void* element)
{
    guard_void(M_Layer, [&] { as<NodeArrayHandle>(self)->nodes.push_back(*as<NodeHandle>(element, "element")); });
}

EV_API void LayerNodeArray_InsertAt(void* self, uint32_t index, void* element)
{
    guard_void(M_Layer, [&] {
        std::vector<NodeHandle>& n = as<NodeArrayHandle>(self)->nodes;
        if (index > n.size()) fail_range("index", "index " + std::to_string(index) + " is past the end (size " + std::to_string(n.size()) + ")");
        n.insert(n.begin() + index, *as<NodeHandle>(element, "element"));
    });
}

EV_API void LayerNodeArray_RemoveAt(void* self, uint32_t index)
{
    quiet_void([&] {
        std::vector<NodeHandle>& n = as<NodeArrayHandle>(self)->nodes;
        if (index < n.size()) n.erase(n.begin() + index);
    });
}

EV_API void LayerNodeArray_RemoveAll(void* self)
{
    quiet_void([&] { as<NodeArrayHandle>(self)->nodes.clear(); });
}

// ---------------------------------------------------------------- LayerPrintData, LayerZoomData

EV_API void* new_LayerPrintData__SWIG_0(const char16_t* subtype, int32_t print_state)
{
    auto d = new PrintDataHandle;
    d->subtype = utf8(subtype);
    d->print_state = print_state;
    return out(d);
}

// The member getters' wrappers read no pending exception: these never raise.
EV_API char16_t* LayerPrintData_subtype_get(void* self)
{
    auto* d = dynamic_cast<PrintDataHandle*>(static_cast<Handle*>(self));
    return dup_utf16(self && d ? d->subtype : "");
}

EV_API int32_t LayerPrintData_print_state_get(void* self)
{
    auto* d = dynamic_cast<PrintDataHandle*>(static_cast<Handle*>(self));
    return self && d ? d->print_state : e_StateUndefined;
}

EV_API void* new_LayerPrintData__SWIG_1() { return out(new PrintDataHandle); }

EV_API void* new_LayerPrintData__SWIG_2(void* data)
{
    return guard<void*>(M_Layer, nullptr, [&] { return out(new PrintDataHandle(*as<PrintDataHandle>(data, "data"))); });
}

EV_API void LayerPrintData_Set(void* self, const char16_t* subtype, int32_t print_state)
{
    if (auto* d = dynamic_cast<PrintDataHandle*>(static_cast<Handle*>(self))) {
        d->subtype = utf8(subtype);
        d->print_state = print_state;
    }
}

EV_API void LayerPrintData_subtype_set(void* self, const char16_t* subtype)
{
    if (auto* d = dynamic_cast<PrintDataHandle*>(static_cast<Handle*>(self))) d->subtype = utf8(subtype);
}

EV_API void LayerPrintData_print_state_set(void* self, int32_t print_state)
{
    if (auto* d = dynamic_cast<PrintDataHandle*>(static_cast<Handle*>(self))) d->print_state = print_state;
}

EV_API void delete_LayerPrintData(void* p) { destroy(p); }

EV_API void* new_LayerZoomData__SWIG_0() { return out(new ZoomDataHandle); }

EV_API void* new_LayerZoomData__SWIG_1(float min_factor, float max_factor)
{
    auto d = new ZoomDataHandle;
    d->min_factor = min_factor;
    d->max_factor = max_factor;
    return out(d);
}

EV_API float LayerZoomData_min_factor_get(void* self)
{
    auto* d = dynamic_cast<ZoomDataHandle*>(static_cast<Handle*>(self));
    return self && d ? d->min_factor : 0;
}

EV_API float LayerZoomData_max_factor_get(void* self)
{
    auto* d = dynamic_cast<ZoomDataHandle*>(static_cast<Handle*>(self));
    return self && d ? d->max_factor : 0;
}

EV_API void* new_LayerZoomData__SWIG_2(void* data)
{
    return guard<void*>(M_Layer, nullptr, [&] { return out(new ZoomDataHandle(*as<ZoomDataHandle>(data, "data"))); });
}

EV_API void LayerZoomData_Set(void* self, float min_factor, float max_factor)
{
    if (auto* d = dynamic_cast<ZoomDataHandle*>(static_cast<Handle*>(self))) {
        d->min_factor = min_factor;
        d->max_factor = max_factor;
    }
}

EV_API void LayerZoomData_min_factor_set(void* self, float min_factor)
{
    if (auto* d = dynamic_cast<ZoomDataHandle*>(static_cast<Handle*>(self))) d->min_factor = min_factor;
}

EV_API void LayerZoomData_max_factor_set(void* self, float max_factor)
{
    if (auto* d = dynamic_cast<ZoomDataHandle*>(static_cast<Handle*>(self))) d->max_factor = max_factor;
}

EV_API void delete_LayerZoomData(void* p) { destroy(p); }

// ---------------------------------------------------------------- LayerContext

EV_API void* new_LayerContext__SWIG_0(void* document, int32_t usage_type)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        h->doc->q();
        if (usage_type < e_UsageView || usage_type > e_UsageZoom)
            fail_range("usage_type", "unknown layer usage type " + std::to_string(usage_type));
        return out(new ContextHandle(h->doc, usage_type));
    });
}

EV_API void* new_LayerContext__SWIG_1(void* other)
{
    return guard<void*>(M_Layer, nullptr, [&] {
        auto c = new ContextHandle(*as<ContextHandle>(other, "other"));
        c->states = std::make_shared<std::map<QPDFObjGen, bool>>(*c->states);   // its own states
        return out(c);
    });
}

EV_API int32_t LayerContext_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<ContextHandle>(self)->doc ? 0 : 1; });
}

EV_API void* LayerContext_GetDocument(void* self)
{
    return guard<void*>(M_Layer, nullptr, [&] { return out(new DocHandle(as<ContextHandle>(self)->doc)); });
}

// The source's states (set by the host or given by its usage) replace all this context has set.
EV_API int32_t LayerContext_CopyStates(void* self, void* source_context)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        ContextHandle* c = as<ContextHandle>(self);
        *c->states = source_states(c, source_context);
        return 1;
    });
}

// The states the source has (set by the host or given by its usage) replace this context's for
// those layers; its others stay.
EV_API int32_t LayerContext_MergeStates(void* self, void* source_context)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        ContextHandle* c = as<ContextHandle>(self);
        for (const auto& [ocg, visible] : source_states(c, source_context)) (*c->states)[ocg] = visible;
        return 1;
    });
}

EV_API int32_t LayerContext_GetUsageType(void* self)
{
    return guard<int32_t>(M_Layer, 0, [&] { return as<ContextHandle>(self)->usage; });
}

EV_API int32_t LayerContext_Reset(void* self)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        as<ContextHandle>(self)->states->clear();
        return 1;
    });
}

EV_API int32_t LayerContext_IsVisible(void* self, void* layer)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        ContextHandle* c = as<ContextHandle>(self);
        QPDFObjectHandle ocg = context_layer(c, layer);
        if (ocg.isNull()) return 0;  // a node without a layer shows nothing of its own
        auto set = c->states->find(ocg.getObjGen());
        if (set != c->states->end()) return set->second ? 1 : 0;
        return initial_visibility(c->doc->q(), ocg, c->usage) ? 1 : 0;
    });
}

EV_API int32_t LayerContext_SetVisible(void* self, void* layer, int32_t is_visible)
{
    return guard<int32_t>(M_Layer, 0, [&] {
        ContextHandle* c = as<ContextHandle>(self);
        QPDFObjectHandle ocg = context_layer(c, layer);
        if (ocg.isNull()) return 0;
        (*c->states)[ocg.getObjGen()] = is_visible != 0;
        return 1;
    });
}

EV_API void delete_LayerContext(void* p) { destroy(p); }
