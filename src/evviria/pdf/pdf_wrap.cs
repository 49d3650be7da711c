/*
 * Wraps native PDF objects so managed code can use them. ReflowPage2 configures screen size,
 * margins, zoom and spacing for a page, parses it, and reports content size and a display matrix.
 * Rendition2 reads and edits a media rendition's clip, players, playback and floating-window
 * settings. SearchCancelCallback lets managed code answer a native cancel query. Each wrapper
 * keeps a native pointer and an ownership flag, forwards every call to a PDFModulePINVOKE entry
 * point with that pointer, passes enums as int, and wraps returned pointers in new managed
 * objects. Most calls then check SWIGPendingException and rethrow, so a native failure surfaces as
 * a managed exception.
 */
namespace evviria.pdf {
  using System;

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.IReflowPageFactory), 16777216)]
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
internal sealed partial class ReflowPage2 : global::System.IDisposable, global::evviria.pdf.IReflowPageClass {
  /// <summary>
  /// Address of the native page object. Every instance method passes it as the first native
  /// argument, and no shown method reassigns it after construction.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Records whether this wrapper was created as owner of the native object. The public constructor
  /// sets it true; the internal constructor lets callers holding a borrowed pointer pass false.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without calling into native code, so no pending-exception
  /// check is needed here.
  /// </summary>
  internal ReflowPage2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Static so it also works on a null reference: a null wrapper yields IntPtr.Zero, which the
  /// native side receives as a null pointer.
  /// </summary>
  internal static global::System.IntPtr getCPtr(ReflowPage2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when the garbage collector reclaims an undisposed wrapper, so cleanup goes through the
  /// same Dispose path, but on the finalizer thread.
  /// </summary>
  ~ReflowPage2() {
    Dispose();
  }

  /// <summary>
  /// The chained constructor call creates the native object before this body runs. The check
  /// afterwards throws if that failed, so the caller never receives the half-built wrapper. A null
  /// page reaches the native constructor as IntPtr.Zero.
  /// </summary>
  public ReflowPage2(evviria.pdf.PdfPage page) : this(PDFModulePINVOKE.new_ReflowPage__SWIG_0(evviria.pdf.PdfPage.getCPtr(page)), true) {
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike most methods here, it returns the native answer directly, without a pending-exception
  /// check.
  /// </summary>
  public bool IsEmpty() {
    bool ret = PDFModulePINVOKE.ReflowPage_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Width and height go through as floats with no managed range check. Any rejection comes from
  /// the native call and is rethrown by the check that follows.
  /// </summary>
  public void SetScreenSize(float width, float height) {
    PDFModulePINVOKE.ReflowPage_SetScreenSize(swigCPtr, width, height);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Margins travel as ints, unlike the float screen size, so fractional margins cannot be
  /// expressed through this method.
  /// </summary>
  public void SetScreenMargin(int left, int top, int right, int bottom) {
    PDFModulePINVOKE.ReflowPage_SetScreenMargin(swigCPtr, left, top, right, bottom);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetZoom(int zoom) {
    PDFModulePINVOKE.ReflowPage_SetZoom(swigCPtr, zoom);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// flags travels as a plain int, and the managed side does not restrict which bits are set.
  /// </summary>
  public void SetParseFlags(int flags) {
    PDFModulePINVOKE.ReflowPage_SetParseFlags(swigCPtr, flags);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Line and top spacing are floats that are forwarded unchanged. As with the other setters, these
  /// values take effect only inside the native object.
  /// </summary>
  public void SetLineSpace(float line_space) {
    PDFModulePINVOKE.ReflowPage_SetLineSpace(swigCPtr, line_space);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTopSpace(float top_space) {
    PDFModulePINVOKE.ReflowPage_SetTopSpace(swigCPtr, top_space);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the caller's IPauseCallback in a new PauseCallback, passes that wrapper's pointer to the
  /// native parse, and returns the native progress object in an owning Progressive2. The
  /// PauseCallback wrapper is not stored by this method after the call returns.
  /// </summary>
  public evviria.common.Progressive2 StartParse(evviria.common.fxcrt.IPauseCallback pause) {
    evviria.common.Progressive2 ret = new evviria.common.Progressive2(PDFModulePINVOKE.ReflowPage_StartParse(swigCPtr, evviria.common.fxcrt.PauseCallback.getCPtr(new evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a size computed natively. The check after the call means a native failure throws instead
  /// of returning a float that carries no meaning.
  /// </summary>
  public float GetContentWidth() {
    float ret = PDFModulePINVOKE.ReflowPage_GetContentWidth(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetContentHeight() {
    float ret = PDFModulePINVOKE.ReflowPage_GetContentHeight(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// offset_x and offset_y are floats while width and height are ints, and rotate crosses as its
  /// int value. The result comes back as a new owning Matrix2D2.
  /// </summary>
  public evviria.common.fxcrt.Matrix2D2 GetDisplayMatrix(float offset_x, float offset_y, int width, int height, evviria.common.Rotation rotate) {
    evviria.common.fxcrt.Matrix2D2 ret = new evviria.common.fxcrt.Matrix2D2(PDFModulePINVOKE.ReflowPage_GetDisplayMatrix(swigCPtr, offset_x, offset_y, width, height, (int)rotate), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both arguments go by pointer, so a null matrix or point becomes IntPtr.Zero. The native string
  /// is returned without a pending-exception check.
  /// </summary>
  public string GetFocusData(evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.fxcrt.PointF2 point) {
    string ret = PDFModulePINVOKE.ReflowPage_GetFocusData(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), evviria.common.fxcrt.PointF2.getCPtr(point));
    return ret;
  }

  /// <summary>
  /// Takes the same Matrix2D2 type as GetFocusData and a string of the type GetFocusData returns,
  /// and yields a new owning PointF2.
  /// </summary>
  public evviria.common.fxcrt.PointF2 GetFocusPosition(evviria.common.fxcrt.Matrix2D2 matrix, string focus_data) {
    evviria.common.fxcrt.PointF2 ret = new evviria.common.fxcrt.PointF2(PDFModulePINVOKE.ReflowPage_GetFocusPosition(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), focus_data), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native parse state, and throws instead of returning if the native query recorded
  /// an error.
  /// </summary>
  public bool IsParsed() {
    bool ret = PDFModulePINVOKE.ReflowPage_IsParsed(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.IRenditionFactory), 16777216)]
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
internal sealed partial class Rendition2 : global::System.IDisposable, global::evviria.pdf.IRenditionClass {
  /// <summary>
  /// Address of the native rendition. Every method below passes it first.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Both public constructors set this flag true, so wrappers they build own their native object.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts a pointer as-is; cMemoryOwn decides whether this wrapper counts as owner.
  /// </summary>
  internal Rendition2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Maps a null wrapper to IntPtr.Zero, so callers can pass null renditions into native calls
  /// without a separate test.
  /// </summary>
  internal static global::System.IntPtr getCPtr(Rendition2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Routes collector-driven cleanup through Dispose on the finalizer thread.
  /// </summary>
  ~Rendition2() {
    Dispose();
  }

  /// <summary>
  /// Builds a native rendition from a document and a dictionary. Either argument may be null and
  /// then arrives as IntPtr.Zero. A native failure throws after construction, so no wrapper
  /// escapes.
  /// </summary>
  public Rendition2(evviria.pdf.PdfDocument pdf_doc, evviria.pdf.objects.PdfDictionary rendition_dict) : this(PDFModulePINVOKE.new_Rendition__SWIG_0(evviria.pdf.PdfDocument.getCPtr(pdf_doc), evviria.pdf.objects.PdfDictionary.getCPtr(rendition_dict)), true) {
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy-style constructor: the native constructor receives other's pointer and returns a new
  /// native object, which this wrapper owns. A null other passes IntPtr.Zero.
  /// </summary>
  public Rendition2(evviria.pdf.Rendition2 other) : this(PDFModulePINVOKE.new_Rendition__SWIG_1(evviria.pdf.Rendition2.getCPtr(other)), true) {
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns without a pending-exception check.
  /// </summary>
  public bool IsEmpty() {
    bool ret = PDFModulePINVOKE.Rendition_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The only getter here that can return null: a zero native pointer maps to null instead of a
  /// wrapper. The dictionary wrapper is created with ownership false, unlike the owning wrappers
  /// the other getters build.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.Rendition_GetDict(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String getters such as this one return the native value without a pending-exception check,
  /// while the matching setters do check.
  /// </summary>
  public string GetRenditionName() {
    string ret = PDFModulePINVOKE.Rendition_GetRenditionName(swigCPtr);
    return ret;
  }

  public void SetRenditionName(string name) {
    PDFModulePINVOKE.Rendition_SetRenditionName(swigCPtr, name);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Lets callers test for a clip before reading the clip name, file or content type.
  /// </summary>
  public bool HasMediaClip() {
    bool ret = PDFModulePINVOKE.Rendition_HasMediaClip(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetMediaClipName() {
    string ret = PDFModulePINVOKE.Rendition_GetMediaClipName(swigCPtr);
    return ret;
  }

  public void SetMediaClipName(string name) {
    PDFModulePINVOKE.Rendition_SetMediaClipName(swigCPtr, name);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Always returns a wrapper, even when the native pointer is zero, because there is no
  /// IntPtr.Zero test as in GetDict.
  /// </summary>
  public evviria.pdf.filespec.FileSpec2 GetMediaClipFile() {
    evviria.pdf.filespec.FileSpec2 ret = new evviria.pdf.filespec.FileSpec2(PDFModulePINVOKE.Rendition_GetMediaClipFile(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null file specification reaches native code as IntPtr.Zero.
  /// </summary>
  public void SetMediaClipFile(evviria.pdf.filespec.FileSpec2 file_specification) {
    PDFModulePINVOKE.Rendition_SetMediaClipFile(swigCPtr, evviria.pdf.filespec.FileSpec2.getCPtr(file_specification));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMediaClipContentType() {
    string ret = PDFModulePINVOKE.Rendition_GetMediaClipContentType(swigCPtr);
    return ret;
  }

  public void SetMediaClipContentType(string content_type) {
    PDFModulePINVOKE.Rendition_SetMediaClipContentType(swigCPtr, content_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to the enum. C# does not validate such casts, so an int
  /// outside the named members still comes back as a MediaTempPermission.
  /// </summary>
  public evviria.pdf.MediaTempPermission GetPermission() {
    int ret = PDFModulePINVOKE.Rendition_GetPermission(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.MediaTempPermission)ret;
  }

  public void SetPermission(evviria.pdf.MediaTempPermission permission) {
    PDFModulePINVOKE.Rendition_SetPermission(swigCPtr, (int)permission);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning StringArray built from the native result.
  /// </summary>
  public evviria.common.StringArray GetMediaDescriptions() {
    evviria.common.StringArray ret = new evviria.common.StringArray(PDFModulePINVOKE.Rendition_GetMediaDescriptions(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the array by pointer, so later edits to description_array on the managed side are not
  /// tied to this call.
  /// </summary>
  public void SetMediaDescriptions(evviria.common.StringArray description_array) {
    PDFModulePINVOKE.Rendition_SetMediaDescriptions(swigCPtr, evviria.common.StringArray.getCPtr(description_array));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMediaBaseURL() {
    string ret = PDFModulePINVOKE.Rendition_GetMediaBaseURL(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like every setter below that takes opt_type, the mode is forwarded as an int beside the value.
  /// The matching getters take no mode argument.
  /// </summary>
  public void SetMediaBaseURL(string base_url, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetMediaBaseURL(swigCPtr, base_url, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count applies to one usage type. Counts for different types are separate calls.
  /// </summary>
  public int GetMediaPlayerCount(evviria.pdf.MediaPlayerUsage type) {
    int ret = PDFModulePINVOKE.Rendition_GetMediaPlayerCount(swigCPtr, (int)type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is not checked against GetMediaPlayerCount on the managed side. Any error the native
  /// call reports throws through the check that follows.
  /// </summary>
  public evviria.pdf.MediaPlayer2 GetMediaPlayer(evviria.pdf.MediaPlayerUsage type, int index) {
    evviria.pdf.MediaPlayer2 ret = new evviria.pdf.MediaPlayer2(PDFModulePINVOKE.Rendition_GetMediaPlayer(swigCPtr, (int)type, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int result unchanged. A null player is passed as IntPtr.Zero.
  /// </summary>
  public int AddMediaPlayer(evviria.pdf.MediaPlayerUsage type, evviria.pdf.MediaPlayer2 player) {
    int ret = PDFModulePINVOKE.Rendition_AddMediaPlayer(swigCPtr, (int)type, evviria.pdf.MediaPlayer2.getCPtr(player));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Identifies the player by its native pointer together with the usage type.
  /// </summary>
  public void RemoveMediaPlayer(evviria.pdf.MediaPlayerUsage type, evviria.pdf.MediaPlayer2 player) {
    PDFModulePINVOKE.Rendition_RemoveMediaPlayer(swigCPtr, (int)type, evviria.pdf.MediaPlayer2.getCPtr(player));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetVolume() {
    int ret = PDFModulePINVOKE.Rendition_GetVolume(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// volume is forwarded as an int with no managed clamp.
  /// </summary>
  public void SetVolume(int volume, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetVolume(swigCPtr, volume, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsControlBarVisible() {
    bool ret = PDFModulePINVOKE.Rendition_IsControlBarVisible(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EnableControlBarVisible(bool is_visible, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_EnableControlBarVisible(swigCPtr, is_visible, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enum result is cast from the native int without validation, as in every enum getter of this
  /// class.
  /// </summary>
  public evviria.pdf.MediaFitStyle GetFitStyle() {
    int ret = PDFModulePINVOKE.Rendition_GetFitStyle(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.MediaFitStyle)ret;
  }

  public void SetFitStyle(evviria.pdf.MediaFitStyle fit_style, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetFitStyle(swigCPtr, (int)fit_style, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Duration is read and written as a plain int. SetDuration passes it unchanged.
  /// </summary>
  public int GetDuration() {
    int ret = PDFModulePINVOKE.Rendition_GetDuration(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDuration(int duration, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetDuration(swigCPtr, duration, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsAutoPlay() {
    bool ret = PDFModulePINVOKE.Rendition_IsAutoPlay(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EnableAutoPlay(bool is_auto_play, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_EnableAutoPlay(swigCPtr, is_auto_play, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Repeat count is an int forwarded both ways without managed checks.
  /// </summary>
  public int GetRepeatCount() {
    int ret = PDFModulePINVOKE.Rendition_GetRepeatCount(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRepeatCount(int count, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetRepeatCount(swigCPtr, count, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.FloatingWindowType GetWindowType() {
    int ret = PDFModulePINVOKE.Rendition_GetWindowType(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.FloatingWindowType)ret;
  }

  public void SetWindowType(evviria.pdf.FloatingWindowType window_type, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetWindowType(swigCPtr, (int)window_type, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike most getters here, it has no pending-exception check. The color travels as a single
  /// int.
  /// </summary>
  public int GetBackgroundColor() {
    int ret = PDFModulePINVOKE.Rendition_GetBackgroundColor(swigCPtr);
    return ret;
  }

  public void SetBackgroundColor(int color, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetBackgroundColor(swigCPtr, color, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetBackgroundOpacity() {
    float ret = PDFModulePINVOKE.Rendition_GetBackgroundOpacity(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// opacity is forwarded as a float, and the managed side imposes no range.
  /// </summary>
  public void SetBackgroundOpacity(float opacity, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetBackgroundOpacity(swigCPtr, opacity, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.MonitorSelector GetMonitorSpecifier() {
    int ret = PDFModulePINVOKE.Rendition_GetMonitorSpecifier(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.MonitorSelector)ret;
  }

  public void SetMonitorSpecifier(evviria.pdf.MonitorSelector monitor_specifier, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetMonitorSpecifier(swigCPtr, (int)monitor_specifier, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width and height are read by two separate calls but written together by SetFloatingWindowSize.
  /// </summary>
  public int GetFloatingWindowWidth() {
    int ret = PDFModulePINVOKE.Rendition_GetFloatingWindowWidth(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFloatingWindowHeight() {
    int ret = PDFModulePINVOKE.Rendition_GetFloatingWindowHeight(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets both dimensions in one native call, with the option mode applied to the pair.
  /// </summary>
  public void SetFloatingWindowSize(int width, int height, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetFloatingWindowSize(swigCPtr, width, height, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.RelatedWindowKind GetFloatingWindowRelatedWindowType() {
    int ret = PDFModulePINVOKE.Rendition_GetFloatingWindowRelatedWindowType(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.RelatedWindowKind)ret;
  }

  public void SetFloatingWindowRelatedWindowType(evviria.pdf.RelatedWindowKind window_type, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetFloatingWindowRelatedWindowType(swigCPtr, (int)window_type, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.InsertPosition GetFloatingWindowPosition() {
    int ret = PDFModulePINVOKE.Rendition_GetFloatingWindowPosition(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.InsertPosition)ret;
  }

  public void SetFloatingWindowPosition(evviria.pdf.InsertPosition position, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetFloatingWindowPosition(swigCPtr, (int)position, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.OffscreenEventKind GetFloatingWindowOffscreenEvent() {
    int ret = PDFModulePINVOKE.Rendition_GetFloatingWindowOffscreenEvent(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.OffscreenEventKind)ret;
  }

  public void SetFloatingWindowOffscreenEvent(evviria.pdf.OffscreenEventKind offscreen_event, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetFloatingWindowOffscreenEvent(swigCPtr, (int)offscreen_event, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Title bar and close button are separate flags, each with its own getter and Enable method.
  /// </summary>
  public bool HasFloatingWindowTitleBar() {
    bool ret = PDFModulePINVOKE.Rendition_HasFloatingWindowTitleBar(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EnableFloatingWindowTitleBar(bool is_visible, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_EnableFloatingWindowTitleBar(swigCPtr, is_visible, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasFloatingWindowCloseButton() {
    bool ret = PDFModulePINVOKE.Rendition_HasFloatingWindowCloseButton(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EnableFloatingWindowCloseButton(bool is_visible, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_EnableFloatingWindowCloseButton(swigCPtr, is_visible, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.ResizeMode GetFloatingWindowResizeType() {
    int ret = PDFModulePINVOKE.Rendition_GetFloatingWindowResizeType(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.pdf.ResizeMode)ret;
  }

  public void SetFloatingWindowResizeType(evviria.pdf.ResizeMode resize_type, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetFloatingWindowResizeType(swigCPtr, (int)resize_type, (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning StringArray of titles.
  /// </summary>
  public evviria.common.StringArray GetFloatingWindowTitles() {
    evviria.common.StringArray ret = new evviria.common.StringArray(PDFModulePINVOKE.Rendition_GetFloatingWindowTitles(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Titles go by pointer together with the option mode. A null array becomes IntPtr.Zero.
  /// </summary>
  public void SetFloatingWindowTitles(evviria.common.StringArray titles, evviria.pdf.MediaOptionMode opt_type) {
    PDFModulePINVOKE.Rendition_SetFloatingWindowTitles(swigCPtr, evviria.common.StringArray.getCPtr(titles), (int)opt_type);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

internal partial class SearchCancelCallback : global::System.IDisposable {
  /// <summary>
  /// Address of the native callback object that this wrapper registers its delegate with.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Protected, unlike in the sealed wrappers above, so derived classes can read the ownership
  /// flag.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer without connecting any managed delegate, so native calls on it do
  /// not reach derivedObj.
  /// </summary>
  internal SearchCancelCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(SearchCancelCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~SearchCancelCallback() {
    Dispose();
  }

  /// <summary>
  /// Calls the native method through swigCPtr and has no pending-exception check. Being virtual, it
  /// can be replaced by a managed subclass.
  /// </summary>
  public virtual bool NeedToCancelNow() {
    bool ret = PDFModulePINVOKE.SearchCancelCallback_NeedToCancelNow(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Order matters here. The chained call creates the native object, SwigDirectorConnect hands it
  /// the managed delegate, derivedObj is stored, and a GCHandle then keeps this wrapper alive. A
  /// native query arriving before derivedObj is set gets false.
  /// </summary>
  public SearchCancelCallback(ISearchCancelCallback callback) : this(PDFModulePINVOKE.new_SearchCancelCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    // A normal GCHandle keeps this wrapper reachable, and with it swigDelegate0 and derivedObj,
    // even when no managed code holds a reference. This also keeps the finalizer from running
    // while the handle is allocated.
    gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
  }

  /// <summary>
  /// SwigDerivedClassHasMethod returns true for every name, so the delegate is always created
  /// before the connect call passes it to the native object.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("NeedToCancelNow", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSearchCancelCallback_0(SwigDirectorNeedToCancelNow);
    PDFModulePINVOKE.SearchCancelCallback_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Ignores both arguments and returns true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  /// <summary>
  /// Target of the delegate that native code invokes. It forwards to the caller's
  /// ISearchCancelCallback and answers false when none is set, including when null was passed to
  /// the constructor.
  /// </summary>
  private bool SwigDirectorNeedToCancelNow() {
    return derivedObj != null && derivedObj.NeedToCancelNow();
  }

  /// <summary>
  /// Empty type list describing the parameterless NeedToCancelNow signature, shared by all
  /// instances.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[0];
  /// <summary>
  /// Kept in a field so the delegate given to native code stays referenced as long as this wrapper
  /// is.
  /// </summary>
  private SwigDelegateSearchCancelCallback_0 swigDelegate0;
  /// <summary>
  /// Allocated once in the constructor for this instance.
  /// </summary>
  private global::System.Runtime.InteropServices.GCHandle gch;
  /// <summary>
  /// Supplies the cancel answer. It may be null, which the director method treats as "do not
  /// cancel".
  /// </summary>
  private ISearchCancelCallback derivedObj;
  /// <summary>
  /// Parameterless bool signature matching SwigDirectorNeedToCancelNow. An instance of it is what
  /// native code invokes.
  /// </summary>
  internal delegate bool SwigDelegateSearchCancelCallback_0();
}
}
