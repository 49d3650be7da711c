/*
 * Wraps a native form-widget annotation behind an IntPtr handle, offering both widget-specific
 * operations and the general annotation operations of IAnnot. Widget members call Widget_*
 * functions of AnnotsModulePINVOKE and annotation members call Annot_* functions, but both pass
 * the same swigCPtr, so one handle serves both sets. Most calls are followed by a
 * SWIGPendingException check that rethrows an error recorded natively, while several int and
 * string getters return at once. Fields, controls, actions, bitmaps, dates and rectangles come
 * back as owning wrappers. Dictionaries and appearance streams come back non-owning, or null for a
 * zero pointer.
 */
namespace evviria.pdf.annots
{
  internal sealed partial class Widget2 : IAnnot, IWidgetClass
  {
    /// <summary>
    /// Native handle passed as the first argument to every Widget_ and Annot_ call in this class.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    /// <summary>
    /// Ownership flag; both public constructors set it to true.
    /// </summary>
    private bool swigCMemOwn;

    /// <summary>
    /// Stores the handle and flag as given, without checking for a zero pointer.
    /// </summary>
    internal Widget2(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
      swigCPtr = cPtr;
      swigCMemOwn = cMemoryOwn;
    }

    /// <summary>
    /// Maps null to IntPtr.Zero so a null Widget2 can still be passed to native calls.
    /// </summary>
    internal static global::System.IntPtr getCPtr(Widget2 obj)
    {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer forwards to Dispose, so collecting an undisposed wrapper goes through the same
    /// cleanup as explicit disposal.
    /// </summary>
    ~Widget2()
    {
      Dispose();
    }

    /// <summary>
    /// Creates a widget through the parameterless native constructor, with no pending-error check
    /// afterwards.
    /// </summary>
    public Widget2() : this(AnnotsModulePINVOKE.new_Widget__SWIG_0(), true)
    {
    }
    /// <summary>
    /// Builds a widget from a general annotation's handle, with null becoming a zero pointer. A
    /// pending native error is rethrown only after the handle is stored.
    /// </summary>
    public Widget2(Annot2 annot) : this(AnnotsModulePINVOKE.new_Widget__SWIG_1(Annot2.getCPtr(annot)), true)
    {
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Wraps the returned handle unconditionally as an owning FormField, so each call yields a
    /// separate wrapper.
    /// </summary>
    public evviria.pdf.interform.FormField GetField()
    {
      evviria.pdf.interform.FormField ret = new evviria.pdf.interform.FormField(AnnotsModulePINVOKE.Widget_GetField(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// As with GetField, the control handle is wrapped as owning and never turned into null.
    /// </summary>
    public evviria.pdf.interform.Control2 GetControl()
    {
      evviria.pdf.interform.Control2 ret = new evviria.pdf.interform.Control2(AnnotsModulePINVOKE.Widget_GetControl(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native int is cast without range checking, so an unknown value comes back as an
    /// undefined HighlightMode.
    /// </summary>
    public HighlightMode GetHighlightingMode()
    {
      int ret = AnnotsModulePINVOKE.Widget_GetHighlightingMode(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return (HighlightMode)ret;
    }

    /// <summary>
    /// The enum travels as its int value; the rotation and icon-caption setters use the same
    /// conversion.
    /// </summary>
    public void SetHighlightingMode(HighlightMode mode)
    {
      AnnotsModulePINVOKE.Widget_SetHighlightingMode(swigCPtr, (int)mode);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Never returns null, because the handle is wrapped unconditionally, unlike GetDict.
    /// </summary>
    public evviria.pdf.actions.Action2 GetAction()
    {
      evviria.pdf.actions.Action2 ret = new evviria.pdf.actions.Action2(AnnotsModulePINVOKE.Widget_GetAction(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null action is sent as IntPtr.Zero through Action2.getCPtr; RemoveAction is a separate
    /// native call.
    /// </summary>
    public void SetAction(evviria.pdf.actions.Action2 action)
    {
      AnnotsModulePINVOKE.Widget_SetAction(swigCPtr, evviria.pdf.actions.Action2.getCPtr(action));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAction()
    {
      AnnotsModulePINVOKE.Widget_RemoveAction(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// HasMKEntry and RemoveMKEntry take the same AppearanceCharacteristic selector, sent as its
    /// int value.
    /// </summary>
    public bool HasMKEntry(AppearanceCharacteristic mk_entry)
    {
      bool ret = AnnotsModulePINVOKE.Widget_HasMKEntry(swigCPtr, (int)mk_entry);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void RemoveMKEntry(AppearanceCharacteristic mk_entry)
    {
      AnnotsModulePINVOKE.Widget_RemoveMKEntry(swigCPtr, (int)mk_entry);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native int is cast straight to Rotation, so values outside the enum pass through
    /// unchanged.
    /// </summary>
    public evviria.common.Rotation GetMKRotation()
    {
      int ret = AnnotsModulePINVOKE.Widget_GetMKRotation(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return (evviria.common.Rotation)ret;
    }

    public void SetMKRotation(evviria.common.Rotation rotation)
    {
      AnnotsModulePINVOKE.Widget_SetMKRotation(swigCPtr, (int)rotation);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The color is returned as the raw int from native code, and SetMKBorderColor sends the same
    /// int form back.
    /// </summary>
    public int GetMKBorderColor()
    {
      int ret = AnnotsModulePINVOKE.Widget_GetMKBorderColor(swigCPtr);
      return ret;
    }

    public void SetMKBorderColor(int color)
    {
      AnnotsModulePINVOKE.Widget_SetMKBorderColor(swigCPtr, color);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Like the border color, this returns the raw int unconverted and skips the pending-error
    /// check.
    /// </summary>
    public int GetMKBackgroundColor()
    {
      int ret = AnnotsModulePINVOKE.Widget_GetMKBackgroundColor(swigCPtr);
      return ret;
    }

    public void SetMKBackgroundColor(int color)
    {
      AnnotsModulePINVOKE.Widget_SetMKBackgroundColor(swigCPtr, color);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The caption getters return the marshalled string directly, without a pending-error check.
    /// </summary>
    public string GetMKNormalCaption()
    {
      string ret = AnnotsModulePINVOKE.Widget_GetMKNormalCaption(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The caption string is handed to native code unchanged.
    /// </summary>
    public void SetMKNormalCaption(string caption)
    {
      AnnotsModulePINVOKE.Widget_SetMKNormalCaption(swigCPtr, caption);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetMKRolloverCaption()
    {
      string ret = AnnotsModulePINVOKE.Widget_GetMKRolloverCaption(swigCPtr);
      return ret;
    }

    public void SetMKRolloverCaption(string caption)
    {
      AnnotsModulePINVOKE.Widget_SetMKRolloverCaption(swigCPtr, caption);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetMKDownCaption()
    {
      string ret = AnnotsModulePINVOKE.Widget_GetMKDownCaption(swigCPtr);
      return ret;
    }

    public void SetMKDownCaption(string caption)
    {
      AnnotsModulePINVOKE.Widget_SetMKDownCaption(swigCPtr, caption);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each icon getter wraps its result as an owning Bitmap2, giving one wrapper per call.
    /// </summary>
    public evviria.common.Bitmap2 GetMKNormalIconBitmap()
    {
      evviria.common.Bitmap2 ret = new evviria.common.Bitmap2(AnnotsModulePINVOKE.Widget_GetMKNormalIconBitmap(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null bitmap maps to a zero pointer through Bitmap2.getCPtr.
    /// </summary>
    public void SetMKNormalIconBitmap(evviria.common.Bitmap2 bitmap)
    {
      AnnotsModulePINVOKE.Widget_SetMKNormalIconBitmap(swigCPtr, evviria.common.Bitmap2.getCPtr(bitmap));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sets the normal icon from an Image2 instead of a bitmap; frame_index is forwarded unchanged.
    /// </summary>
    public void SetMKNormalIconImage(evviria.common.Image2 image, int frame_index)
    {
      AnnotsModulePINVOKE.Widget_SetMKNormalIconImage(swigCPtr, evviria.common.Image2.getCPtr(image), frame_index);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.common.Bitmap2 GetMKRolloverIconBitmap()
    {
      evviria.common.Bitmap2 ret = new evviria.common.Bitmap2(AnnotsModulePINVOKE.Widget_GetMKRolloverIconBitmap(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetMKRolloverIconBitmap(evviria.common.Bitmap2 bitmap)
    {
      AnnotsModulePINVOKE.Widget_SetMKRolloverIconBitmap(swigCPtr, evviria.common.Bitmap2.getCPtr(bitmap));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Mirrors SetMKNormalIconImage for the rollover icon, with the same image handle and
    /// frame_index passing.
    /// </summary>
    public void SetMKRolloverIconImage(evviria.common.Image2 image, int frame_index)
    {
      AnnotsModulePINVOKE.Widget_SetMKRolloverIconImage(swigCPtr, evviria.common.Image2.getCPtr(image), frame_index);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.common.Bitmap2 GetMKDownIconBitmap()
    {
      evviria.common.Bitmap2 ret = new evviria.common.Bitmap2(AnnotsModulePINVOKE.Widget_GetMKDownIconBitmap(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetMKDownIconBitmap(evviria.common.Bitmap2 bitmap)
    {
      AnnotsModulePINVOKE.Widget_SetMKDownIconBitmap(swigCPtr, evviria.common.Bitmap2.getCPtr(bitmap));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Mirrors the other image setters for the down icon.
    /// </summary>
    public void SetMKDownIconImage(evviria.common.Image2 image, int frame_index)
    {
      AnnotsModulePINVOKE.Widget_SetMKDownIconImage(swigCPtr, evviria.common.Image2.getCPtr(image), frame_index);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Wraps the returned handle as an owning IconFit2 that is never null.
    /// </summary>
    public IconFit2 GetMKIconFit()
    {
      IconFit2 ret = new IconFit2(AnnotsModulePINVOKE.Widget_GetMKIconFit(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null icon_fit is sent as a zero pointer through IconFit2.getCPtr.
    /// </summary>
    public void SetMKIconFit(IconFit2 icon_fit)
    {
      AnnotsModulePINVOKE.Widget_SetMKIconFit(swigCPtr, IconFit2.getCPtr(icon_fit));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native int is cast to IconCaptionRelation without validation.
    /// </summary>
    public IconCaptionRelation GetMKIconCaptionRelation()
    {
      int ret = AnnotsModulePINVOKE.Widget_GetMKIconCaptionRelation(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return (IconCaptionRelation)ret;
    }

    public void SetMKIconCaptionRelation(IconCaptionRelation relation)
    {
      AnnotsModulePINVOKE.Widget_SetMKIconCaptionRelation(swigCPtr, (int)relation);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The state name is passed as a string, and GetAppearanceState reads back what native code
    /// holds.
    /// </summary>
    public void SetAppearanceState(string appearance_state)
    {
      AnnotsModulePINVOKE.Widget_SetAppearanceState(swigCPtr, appearance_state);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetAppearanceState()
    {
      string ret = AnnotsModulePINVOKE.Widget_GetAppearanceState(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Returns the native string directly, with no pending-error check.
    /// </summary>
    public string GetAppearanceOnStateName()
    {
      string ret = AnnotsModulePINVOKE.Widget_GetAppearanceOnStateName(swigCPtr);
      return ret;
    }

    /// <summary>
    /// From here the members implement annotation behaviour, calling Annot_* functions with this
    /// widget's own handle.
    /// </summary>
    public bool IsEmpty()
    {
      bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Wraps the page handle as an owning PdfPage, never null.
    /// </summary>
    public evviria.pdf.PdfPage GetPage()
    {
      evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsMarkup()
    {
      bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This hides object.GetType, so the runtime type needs a call through an object reference.
    /// </summary>
    public AnnotSubtype GetType()
    {
      int ret = AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return (AnnotSubtype)ret;
    }

    /// <summary>
    /// Returns the native int unchanged after the pending-error check.
    /// </summary>
    public int GetIndex()
    {
      int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetContent()
    {
      string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
      return ret;
    }

    public void SetContent(string content)
    {
      AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Wraps the returned date handle as an owning PdfDateTime.
    /// </summary>
    public evviria.common.PdfDateTime GetModifiedDateTime()
    {
      evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetModifiedDateTime(evviria.common.PdfDateTime date_time)
    {
      AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The flags are a raw int bit set passed through both ways without interpretation here.
    /// </summary>
    public int GetFlags()
    {
      int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
      return ret;
    }

    public void SetFlags(int flags)
    {
      AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetUniqueID()
    {
      string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
      return ret;
    }

    public void SetUniqueID(string unique_id)
    {
      AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each call wraps the native rectangle handle as a new owning Rect.
    /// </summary>
    public evviria.common.fxcrt.Rect GetRect()
    {
      evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The target rectangle is passed by handle, with null becoming a zero pointer; the bool result
    /// comes from native code.
    /// </summary>
    public bool Move(evviria.common.fxcrt.Rect rect)
    {
      bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wraps the handle as an owning BorderInfo2, and SetBorderInfo passes one back by handle.
    /// </summary>
    public BorderInfo2 GetBorderInfo()
    {
      BorderInfo2 ret = new BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBorderInfo(BorderInfo2 border)
    {
      AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, BorderInfo2.getCPtr(border));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetBorderColor()
    {
      int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
      return ret;
    }

    public void SetBorderColor(int color)
    {
      AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the native bool after checking for a pending error.
    /// </summary>
    public bool ResetAppearanceStream()
    {
      bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The matrix is passed by handle, and the DeviceRect result wraps an owning handle.
    /// </summary>
    public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix)
    {
      evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A zero pointer yields null; otherwise the PdfDictionary is wrapped as non-owning.
    /// </summary>
    public evviria.pdf.objects.PdfDictionary GetDict() {
      global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
      evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The property is sent as its int value, and the bool result comes from native code.
    /// </summary>
    public bool RemoveProperty(AnnotProperty property)
    {
      bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like GetDict, this returns null for a zero pointer and otherwise a non-owning dictionary.
    /// </summary>
    public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
      global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
      evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The mode is sent as an int together with appearance_state. A zero pointer yields null, and
    /// any other handle becomes a non-owning PdfStream.
    /// </summary>
    public evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
      global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
      evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
