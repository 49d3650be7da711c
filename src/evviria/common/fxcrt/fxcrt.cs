/*
 * Wraps native integer arrays, points, point arrays, a six-value matrix and a pause callback as
 * managed classes. Each class holds a pointer to one native object and forwards every method and
 * property to a matching entry point in FXCRTModulePINVOKE, passing that pointer first. Where a
 * native call can report an error, the wrapper checks SWIGPendingException right after the call
 * and rethrows the error as a managed exception. Wrapper arguments are turned into raw pointers
 * through each class's getCPtr. PauseCallback also runs the other way: native code calls back into
 * a managed IPauseCallback through a delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.common.fxcrt {

internal sealed partial class Int32Array2 : IDisposable {
  /// <summary>
  /// Address of the native array; every member passes it as the first argument of its native call,
  /// and getCPtr exposes it to other wrappers.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Records whether this wrapper was created as owner of the native object; public constructors
  /// always pass true.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without creating anything; the caller decides ownership, e.g.
  /// true for a pointer freshly returned by a native call.
  /// </summary>
  internal Int32Array2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, so passing null for an argument sends a null pointer to
  /// native code rather than throwing here.
  /// </summary>
  internal static IntPtr getCPtr(Int32Array2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization into Dispose, so the same cleanup path runs whether the wrapper is
  /// disposed explicitly or collected.
  /// </summary>
  ~Int32Array2() {
    Dispose();
  }

  /// <summary>
  /// Creates a new native array and takes ownership of it.
  /// </summary>
  public Int32Array2() : this(FXCRTModulePINVOKE.new_Int32Array__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a native copy of other's array; a null other reaches native code as IntPtr.Zero, and
  /// any error it records is rethrown below.
  /// </summary>
  public Int32Array2([global::System.Runtime.InteropServices.InAttribute()] Int32Array2 other) : this(FXCRTModulePINVOKE.new_Int32Array__SWIG_1(Int32Array2.getCPtr(other)), true) {
    // Native code records errors instead of throwing across the boundary; checking immediately
    // after the call turns a recorded error into an exception before the caller can use a
    // half-built object.
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSize() {
    return FXCRTModulePINVOKE.Int32Array_GetSize(swigCPtr);
  }

  public int GetUpperBound() {
    return FXCRTModulePINVOKE.Int32Array_GetUpperBound(swigCPtr);
  }

  /// <summary>
  /// Both the new size and the growth step go to native code unchanged; the bool result comes
  /// straight from native code.
  /// </summary>
  public bool SetSize(int nNewSize, int nGrowBy) {
    return FXCRTModulePINVOKE.Int32Array_SetSize(swigCPtr, nNewSize, nGrowBy);
  }

  public void RemoveAll() {
    FXCRTModulePINVOKE.Int32Array_RemoveAll(swigCPtr);
  }

  public int GetAt(int nIndex) {
    return FXCRTModulePINVOKE.Int32Array_GetAt(swigCPtr, nIndex);
  }

  public bool SetAt(int nIndex, int newElement) {
    return FXCRTModulePINVOKE.Int32Array_SetAt(swigCPtr, nIndex, newElement);
  }

  public bool SetAtGrow(int nIndex, int newElement) {
    return FXCRTModulePINVOKE.Int32Array_SetAtGrow(swigCPtr, nIndex, newElement);
  }

  public bool Add(int newElement) {
    return FXCRTModulePINVOKE.Int32Array_Add(swigCPtr, newElement);
  }

  public bool InsertAt(int nIndex, int newElement, int nCount) {
    return FXCRTModulePINVOKE.Int32Array_InsertAt(swigCPtr, nIndex, newElement, nCount);
  }

  public bool RemoveAt(int nIndex, int nCount) {
    return FXCRTModulePINVOKE.Int32Array_RemoveAt(swigCPtr, nIndex, nCount);
  }

  /// <summary>
  /// iStart is the index the native search begins from; the returned index is passed back as is.
  /// </summary>
  public int Find(int data, int iStart) {
    return FXCRTModulePINVOKE.Int32Array_Find(swigCPtr, data, iStart);
  }
}

internal sealed partial class Matrix2D2 : IDisposable {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Matrix2D2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Matrix2D2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Matrix2D2() {
    Dispose();
  }

  /// <summary>
  /// Creates a native matrix with native default values and owns it.
  /// </summary>
  public Matrix2D2() : this(FXCRTModulePINVOKE.new_Matrix2D__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates a native matrix from six values given in a1..f1 order; the same order is used by Set,
  /// Concat and the a..f properties.
  /// </summary>
  public Matrix2D2([global::System.Runtime.InteropServices.InAttribute()] float a1, [global::System.Runtime.InteropServices.InAttribute()] float b1, [global::System.Runtime.InteropServices.InAttribute()] float c1, [global::System.Runtime.InteropServices.InAttribute()] float d1, [global::System.Runtime.InteropServices.InAttribute()] float e1, [global::System.Runtime.InteropServices.InAttribute()] float f1) : this(FXCRTModulePINVOKE.new_Matrix2D__SWIG_1(a1, b1, c1, d1, e1, f1), true) {
  }

  public void Set(float a, float b, float c, float d, float e, float f) {
    FXCRTModulePINVOKE.Matrix2D_Set__SWIG_0(swigCPtr, a, b, c, d, e, f);
  }

  /// <summary>
  /// ReadOnlyArray marks n as input-only for Windows Runtime callers; the array length is not
  /// checked here before marshaling.
  /// </summary>
  public void Set([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] float[] n) {
    FXCRTModulePINVOKE.Matrix2D_Set__SWIG_1(swigCPtr, n);
  }

  public void SetIdentity() {
    FXCRTModulePINVOKE.Matrix2D_SetIdentity(swigCPtr);
  }

  /// <summary>
  /// m is passed as its native pointer, so a null m becomes IntPtr.Zero, and any error native code
  /// records for it is rethrown.
  /// </summary>
  public void SetReverse(Matrix2D2 m) {
    FXCRTModulePINVOKE.Matrix2D_SetReverse(swigCPtr, Matrix2D2.getCPtr(m));
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bPrepended is forwarded as is; Translate, Scale, Rotate, RotateAt, Shear and the matrix
  /// overloads take the same flag.
  /// </summary>
  public void Concat(float a, float b, float c, float d, float e, float f, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_Concat__SWIG_0(swigCPtr, a, b, c, d, e, f, bPrepended);
  }

  /// <summary>
  /// The matrix overload checks for a pending native error because m crosses as a pointer that may
  /// be null; the six-float overload passes only values.
  /// </summary>
  public void Concat(Matrix2D2 m, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_Concat__SWIG_1(swigCPtr, Matrix2D2.getCPtr(m), bPrepended);
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ConcatInverse(Matrix2D2 m, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_ConcatInverse(swigCPtr, Matrix2D2.getCPtr(m), bPrepended);
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reset() {
    FXCRTModulePINVOKE.Matrix2D_Reset(swigCPtr);
  }

  public void Copy(Matrix2D2 m) {
    FXCRTModulePINVOKE.Matrix2D_Copy(swigCPtr, Matrix2D2.getCPtr(m));
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsIdentity() {
    return FXCRTModulePINVOKE.Matrix2D_IsIdentity(swigCPtr);
  }

  public bool IsInvertible() {
    return FXCRTModulePINVOKE.Matrix2D_IsInvertible(swigCPtr);
  }

  public bool Is90Rotated() {
    return FXCRTModulePINVOKE.Matrix2D_Is90Rotated(swigCPtr);
  }

  public bool IsScaled() {
    return FXCRTModulePINVOKE.Matrix2D_IsScaled(swigCPtr);
  }

  public void Translate(float x, float y, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_Translate(swigCPtr, x, y, bPrepended);
  }

  public void TranslateI(int x, int y, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_TranslateI(swigCPtr, x, y, bPrepended);
  }

  public void Scale(float sx, float sy, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_Scale(swigCPtr, sx, sy, bPrepended);
  }

  public void Rotate(float fRadian, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_Rotate(swigCPtr, fRadian, bPrepended);
  }

  public void RotateAt(float fRadian, float x, float y, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_RotateAt(swigCPtr, fRadian, x, y, bPrepended);
  }

  public void Shear(float fAlphaRadian, float fBetaRadian, bool bPrepended) {
    FXCRTModulePINVOKE.Matrix2D_Shear(swigCPtr, fAlphaRadian, fBetaRadian, bPrepended);
  }

  /// <summary>
  /// Both rectangles cross as native pointers from Rect.getCPtr, so a null dest or src reaches
  /// native code as IntPtr.Zero.
  /// </summary>
  public void MatchRect(Rect dest, Rect src) {
    FXCRTModulePINVOKE.Matrix2D_MatchRect(swigCPtr, Rect.getCPtr(dest), Rect.getCPtr(src));
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetXUnit() {
    return FXCRTModulePINVOKE.Matrix2D_GetXUnit(swigCPtr);
  }

  public float GetYUnit() {
    return FXCRTModulePINVOKE.Matrix2D_GetYUnit(swigCPtr);
  }

  /// <summary>
  /// Each call wraps a newly returned native rectangle in a fresh owning Rect, so callers get
  /// independent objects.
  /// </summary>
  public Rect GetUnitRect() {
    return new Rect(FXCRTModulePINVOKE.Matrix2D_GetUnitRect(swigCPtr), true);
  }

  public float GetUnitArea() {
    return FXCRTModulePINVOKE.Matrix2D_GetUnitArea(swigCPtr);
  }

  /// <summary>
  /// DefaultOverload tells Windows Runtime projections to bind this float version when a language
  /// cannot pick among same-arity overloads by type; the int versions stay reachable from C#.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload]
  public float TransformXDistance(float dx) {
    return FXCRTModulePINVOKE.Matrix2D_TransformXDistance__SWIG_0(swigCPtr, dx);
  }

  public int TransformXDistance(int dx) {
    return FXCRTModulePINVOKE.Matrix2D_TransformXDistance__SWIG_1(swigCPtr, dx);
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public float TransformYDistance(float dy) {
    return FXCRTModulePINVOKE.Matrix2D_TransformYDistance__SWIG_0(swigCPtr, dy);
  }

  public int TransformYDistance(int dy) {
    return FXCRTModulePINVOKE.Matrix2D_TransformYDistance__SWIG_1(swigCPtr, dy);
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public float TransformDistance(float dx, float dy) {
    return FXCRTModulePINVOKE.Matrix2D_TransformDistance__SWIG_0(swigCPtr, dx, dy);
  }

  public int TransformDistance(int dx, int dy) {
    return FXCRTModulePINVOKE.Matrix2D_TransformDistance__SWIG_1(swigCPtr, dx, dy);
  }

  /// <summary>
  /// Its one-argument arity is unique among TransformDistance overloads, which is why no
  /// DefaultOverload mark is needed here.
  /// </summary>
  public float TransformDistance(float distance) {
    return FXCRTModulePINVOKE.Matrix2D_TransformDistance__SWIG_2(swigCPtr, distance);
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public void TransformPoint(PointF2 x) {
    FXCRTModulePINVOKE.Matrix2D_TransformPoint__SWIG_0(swigCPtr, PointF2.getCPtr(x));
  }

  public void TransformPoint(Point2 x) {
    FXCRTModulePINVOKE.Matrix2D_TransformPoint__SWIG_1(swigCPtr, Point2.getCPtr(x));
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public void TransformRect(Rect rect) {
    FXCRTModulePINVOKE.Matrix2D_TransformRect__SWIG_0(swigCPtr, Rect.getCPtr(rect));
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void TransformRect(DeviceRect rect) {
    FXCRTModulePINVOKE.Matrix2D_TransformRect__SWIG_1(swigCPtr, DeviceRect.getCPtr(rect));
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each of a..f reads or writes the native field directly with no managed caching, so a value set
  /// here is seen at once by every other matrix method.
  /// </summary>
  public float a {
    set {
      FXCRTModulePINVOKE.Matrix2D_a_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Matrix2D_a_get(swigCPtr);
    } 
  }

  public float b {
    set {
      FXCRTModulePINVOKE.Matrix2D_b_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Matrix2D_b_get(swigCPtr);
    } 
  }

  public float c {
    set {
      FXCRTModulePINVOKE.Matrix2D_c_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Matrix2D_c_get(swigCPtr);
    } 
  }

  public float d {
    set {
      FXCRTModulePINVOKE.Matrix2D_d_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Matrix2D_d_get(swigCPtr);
    } 
  }

  public float e {
    set {
      FXCRTModulePINVOKE.Matrix2D_e_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Matrix2D_e_get(swigCPtr);
    } 
  }

  public float f {
    set {
      FXCRTModulePINVOKE.Matrix2D_f_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Matrix2D_f_get(swigCPtr);
    } 
  }
}

internal partial class PauseCallback : IDisposable, IPauseCallback {
  /// <summary>
  /// Kept only to reach the native callback object; NeedToPauseNow sends it to native code.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Protected rather than private because this class is not sealed.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Signature of the managed function native code calls: no arguments, bool result.
  /// </summary>
  internal delegate bool SwigDelegatePauseCallback_0();

  internal PauseCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(PauseCallback obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~PauseCallback() {
    Dispose();
  }

  /// <summary>
  /// Calls into native code for this object's answer; virtual so a derived class can answer in
  /// managed code instead.
  /// </summary>
  public virtual bool NeedToPauseNow() {
    return FXCRTModulePINVOKE.PauseCallback_NeedToPauseNow(swigCPtr);
  }

  /// <summary>
  /// Order matters: the native object must exist before SwigDirectorConnect hands it a delegate,
  /// and derivedObj is set only after that, so a native call arriving in between sees null and gets
  /// false.
  /// </summary>
  public PauseCallback(IPauseCallback callback) : this(FXCRTModulePINVOKE.new_PauseCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
		// A normal GCHandle keeps this wrapper, and with it swigDelegate0, reachable while the
		// handle is allocated, so the delegate held by native code is not collected.
		gch = GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
    // SwigDerivedClassHasMethod returns true for any name, so the delegate is created on every
    // construction.
    if (SwigDerivedClassHasMethod("NeedToPauseNow", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePauseCallback_0(SwigDirectorNeedToPauseNow);
    // Registers the delegate with the native object; from here on native calls reach
    // SwigDirectorNeedToPauseNow.
    FXCRTModulePINVOKE.PauseCallback_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Ignores both parameters and returns true for any input.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return true;
  }
  /// <summary>
  /// Empty because NeedToPauseNow takes no parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[0];
  /// <summary>
  /// Held in a field so the delegate passed to native code stays referenced for as long as this
  /// wrapper lives.
  /// </summary>
  private SwigDelegatePauseCallback_0 swigDelegate0;
  private System.Runtime.InteropServices.GCHandle gch;
	private IPauseCallback derivedObj;

  /// <summary>
  /// Entry point native code calls; forwards to the managed IPauseCallback given to the
  /// constructor.
  /// </summary>
  private bool SwigDirectorNeedToPauseNow() {
    // A null callback, whether passed to the constructor or not yet assigned, answers false, so
    // native code continues without pausing.
    if (derivedObj == null) {
      return false;
    }
    return derivedObj.NeedToPauseNow(); 
  }
}

internal sealed partial class Point2 : IDisposable {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Point2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Point2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Point2() {
    Dispose();
  }

  /// <summary>
  /// Creates a native point with native default coordinates and owns it.
  /// </summary>
  public Point2() : this(FXCRTModulePINVOKE.new_Point__SWIG_0(), true) {
  }

  public Point2([global::System.Runtime.InteropServices.InAttribute()] int X, [global::System.Runtime.InteropServices.InAttribute()] int Y) : this(FXCRTModulePINVOKE.new_Point__SWIG_1(X, Y), true) {
  }

  /// <summary>
  /// Copies other through its native pointer; a null other becomes IntPtr.Zero and any recorded
  /// error is rethrown.
  /// </summary>
  public Point2([global::System.Runtime.InteropServices.InAttribute()] Point2 other) : this(FXCRTModulePINVOKE.new_Point__SWIG_2(Point2.getCPtr(other)), true) {
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(int x, int y) {
    FXCRTModulePINVOKE.Point_Set__SWIG_0(swigCPtr, x, y);
  }

  /// <summary>
  /// Copies psv's coordinates through native code; unlike Set(int, int) it checks for an error
  /// because psv may be null.
  /// </summary>
  public void Set(Point2 psv) {
    FXCRTModulePINVOKE.Point_Set__SWIG_1(swigCPtr, Point2.getCPtr(psv));
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Offsets the stored coordinates by x and y in native code, e.g. (3, 4) plus (1, 2) gives (4,
  /// 6), and Subtract with (1, 2) brings it back to (3, 4).
  /// </summary>
  public void Add(int x, int y) {
    FXCRTModulePINVOKE.Point_Add(swigCPtr, x, y);
  }

  public void Subtract(int x, int y) {
    FXCRTModulePINVOKE.Point_Subtract(swigCPtr, x, y);
  }

  public void Reset() {
    FXCRTModulePINVOKE.Point_Reset(swigCPtr);
  }

  /// <summary>
  /// x and y read and write the native fields directly on every access.
  /// </summary>
  public int x {
    set {
      FXCRTModulePINVOKE.Point_x_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Point_x_get(swigCPtr);
    } 
  }

  public int y {
    set {
      FXCRTModulePINVOKE.Point_y_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.Point_y_get(swigCPtr);
    } 
  }
}

internal sealed partial class PointF2 : IDisposable {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PointF2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(PointF2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~PointF2() {
    Dispose();
  }

  /// <summary>
  /// Creates a native float point and owns it; PointF2 mirrors Point2 with float coordinates.
  /// </summary>
  public PointF2() : this(FXCRTModulePINVOKE.new_PointF__SWIG_0(), true) {
  }

  public PointF2([global::System.Runtime.InteropServices.InAttribute()] float X, [global::System.Runtime.InteropServices.InAttribute()] float Y) : this(FXCRTModulePINVOKE.new_PointF__SWIG_1(X, Y), true) {
  }

  public PointF2([global::System.Runtime.InteropServices.InAttribute()] PointF2 other) : this(FXCRTModulePINVOKE.new_PointF__SWIG_2(PointF2.getCPtr(other)), true) {
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(float x, float y) {
    FXCRTModulePINVOKE.PointF_Set__SWIG_0(swigCPtr, x, y);
  }

  /// <summary>
  /// psv crosses as a pointer that may be null, so a recorded native error is rethrown here.
  /// </summary>
  public void Set(PointF2 psv) {
    FXCRTModulePINVOKE.PointF_Set__SWIG_1(swigCPtr, PointF2.getCPtr(psv));
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the offsets in native float arithmetic, e.g. (0.5, 1) plus (0.25, 0.5) gives (0.75, 1.5).
  /// </summary>
  public void Add(float x, float y) {
    FXCRTModulePINVOKE.PointF_Add(swigCPtr, x, y);
  }

  public void Subtract(float x, float y) {
    FXCRTModulePINVOKE.PointF_Subtract(swigCPtr, x, y);
  }

  public void Reset() {
    FXCRTModulePINVOKE.PointF_Reset(swigCPtr);
  }

  public float x {
    set {
      FXCRTModulePINVOKE.PointF_x_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.PointF_x_get(swigCPtr);
    } 
  }

  public float y {
    set {
      FXCRTModulePINVOKE.PointF_y_set(swigCPtr, value);
    } 
    get {
      return FXCRTModulePINVOKE.PointF_y_get(swigCPtr);
    } 
  }
}

internal sealed partial class PointFArray2 : IDisposable {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PointFArray2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(PointFArray2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~PointFArray2() {
    Dispose();
  }

  public PointFArray2() : this(FXCRTModulePINVOKE.new_PointFArray__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other's native point array; a null other reaches native code as IntPtr.Zero and any
  /// recorded error is rethrown.
  /// </summary>
  public PointFArray2([global::System.Runtime.InteropServices.InAttribute()] PointFArray2 other) : this(FXCRTModulePINVOKE.new_PointFArray__SWIG_1(PointFArray2.getCPtr(other)), true) {
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSize() {
    return FXCRTModulePINVOKE.PointFArray_GetSize(swigCPtr);
  }

  public int GetUpperBound() {
    return FXCRTModulePINVOKE.PointFArray_GetUpperBound(swigCPtr);
  }

  public bool SetSize(int nNewSize, int nGrowBy) {
    return FXCRTModulePINVOKE.PointFArray_SetSize(swigCPtr, nNewSize, nGrowBy);
  }

  public void RemoveAll() {
    FXCRTModulePINVOKE.PointFArray_RemoveAll(swigCPtr);
  }

  /// <summary>
  /// Wraps each returned native point in a new owning PointF2, so every call gives the caller its
  /// own object.
  /// </summary>
  public PointF2 GetAt(int nIndex) {
    return new PointF2(FXCRTModulePINVOKE.PointFArray_GetAt(swigCPtr, nIndex), true);
  }

  /// <summary>
  /// newElement crosses as its native pointer; a null element is sent as IntPtr.Zero.
  /// </summary>
  public bool SetAt(int nIndex, PointF2 newElement) {
    return FXCRTModulePINVOKE.PointFArray_SetAt(swigCPtr, nIndex, PointF2.getCPtr(newElement));
  }

  public bool SetAtGrow(int nIndex, PointF2 newElement) {
    return FXCRTModulePINVOKE.PointFArray_SetAtGrow(swigCPtr, nIndex, PointF2.getCPtr(newElement));
  }

  public bool Add(PointF2 newElement) {
    return FXCRTModulePINVOKE.PointFArray_Add(swigCPtr, PointF2.getCPtr(newElement));
  }

  /// <summary>
  /// nCount is forwarded with the element and index unchanged; the bool result comes from native
  /// code.
  /// </summary>
  public bool InsertAt(int nIndex, PointF2 newElement, int nCount) {
    return FXCRTModulePINVOKE.PointFArray_InsertAt(swigCPtr, nIndex, PointF2.getCPtr(newElement), nCount);
  }

  public bool RemoveAt(int nIndex, int nCount) {
    return FXCRTModulePINVOKE.PointFArray_RemoveAt(swigCPtr, nIndex, nCount);
  }

  /// <summary>
  /// The result is held in ret so the pending-error check can run before returning; a null data is
  /// sent as IntPtr.Zero.
  /// </summary>
  public int Find(PointF2 data, int iStart) {
    int ret = FXCRTModulePINVOKE.PointFArray_Find(swigCPtr, PointF2.getCPtr(data), iStart);
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
