/*
 * Wraps a native stamp annotation in a managed class. Each instance holds an unmanaged handle and
 * an ownership flag, and every public method forwards that handle to a matching
 * AnnotsModulePINVOKE entry point. One handle goes to the Stamp_, Markup_ and Annot_ entry points,
 * so stamp, markup and base annotation calls all act on the same native object. Most calls then
 * poll SWIGPendingException.Pending and rethrow the error recorded by the native call. Native
 * results are wrapped in new managed objects; some of these own their native memory and some only
 * borrow it.
 */
namespace evviria.pdf.annots {
    using System.Runtime.InteropServices;

	using System.Runtime.CompilerServices;
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Windows.Foundation.Metadata;
	using global::evviria.pdf.objects;
	using global::evviria.common;

    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216)]
    [Activatable(16777216)]
    [Activatable(typeof(global::evviria.pdf.annots.IStampFactory), 16777216)]
    [SpecialName]
    internal sealed partial class Stamp2 : global::evviria.pdf.annots.IMarkup, global::evviria.pdf.annots.IAnnot, global::evviria.pdf.annots.IStampClass {
        /// <summary>
        /// Address of the native stamp object. Every method below passes this value unchanged as
        /// the first argument of its native call.
        /// </summary>
        private global::System.IntPtr swigCPtr;
        /// <summary>
        /// True when this wrapper is treated as the owner of the native object. Both public
        /// constructors set it to true, while the internal constructor lets a caller pass false for
        /// a handle owned elsewhere.
        /// </summary>
        private bool swigCMemOwn;

        /// <summary>
        /// Adopts an existing native handle by storing it as is, with no null or validity check.
        /// cMemoryOwn decides whether this wrapper counts as the owner.
        /// </summary>
        internal Stamp2(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCPtr = cPtr;
            swigCMemOwn = cMemoryOwn;
        }
      
        /// <summary>
        /// Static so that it accepts null: a null wrapper yields IntPtr.Zero instead of throwing.
        /// The other wrappers' getCPtr calls below use the same pattern to turn a null argument
        /// into a zero handle.
        /// </summary>
        internal static global::System.IntPtr getCPtr(Stamp2 obj) {
            return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
        }
        
        /// <summary>
        /// Runs when the garbage collector finalizes the wrapper and hands cleanup to Dispose, so
        /// the release logic lives in one place.
        /// </summary>
        ~Stamp2() {
            Dispose();
        }
        
        /// <summary>
        /// Asks the native layer for a new stamp and passes true for ownership, which makes this
        /// wrapper responsible for the new object.
        /// </summary>
        public Stamp2() : this(AnnotsModulePINVOKE.new_Stamp__SWIG_0(), true) {
            
        }
        
        /// <summary>
        /// Builds a stamp from an existing annotation's handle, and a null annot becomes
        /// IntPtr.Zero through Annot2.getCPtr. The chained constructor has already stored the
        /// handle before the pending check runs, so a recorded native failure surfaces as an
        /// exception thrown from this constructor.
        /// </summary>
        public Stamp2([global::System.Runtime.InteropServices.InAttribute] global::evviria.pdf.annots.Annot2 annot) : this(AnnotsModulePINVOKE.new_Stamp__SWIG_1(global::evviria.pdf.annots.Annot2.getCPtr(annot)), true) {
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the marshalled native string directly. Unlike SetIconName, it does not poll
        /// Pending afterwards.
        /// </summary>
        public string GetIconName() {
            return AnnotsModulePINVOKE.Stamp_GetIconName(swigCPtr);
        }
        
        /// <summary>
        /// Native errors do not come back as return values. The call records them, and Pending is
        /// polled right after it, so each check must stay directly after the call it guards or the
        /// error would be reported against a later call.
        /// </summary>
        public void SetIconName(string icon_name) {
            AnnotsModulePINVOKE.Stamp_SetIconName(swigCPtr, icon_name);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Sends only the bitmap's handle, so a null bitmap arrives as IntPtr.Zero.
        /// </summary>
        public void SetBitmap(global::evviria.common.Bitmap2 bitmap) {
            AnnotsModulePINVOKE.Stamp_SetBitmap(swigCPtr, global::evviria.common.Bitmap2.getCPtr(bitmap));
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// frame_index and compress are forwarded unchanged as plain ints, and no managed range
        /// check is made.
        /// </summary>
        public void SetImage(global::evviria.common.Image2 image, int frame_index, int compress) {
            AnnotsModulePINVOKE.Stamp_SetImage(swigCPtr, global::evviria.common.Image2.getCPtr(image), frame_index, compress);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Calls a Markup_ entry point on the stamp handle and wraps the result in a new Popup2
        /// that owns its native object (flag true). Two calls therefore give two separate managed
        /// wrappers.
        /// </summary>
        public global::evviria.pdf.annots.Popup2 GetPopup() {
            global::evviria.pdf.annots.Popup2 ret = new global::evviria.pdf.annots.Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The angle is forwarded unchanged. Rotate below uses a separate native entry point.
        /// </summary>
        public void SetRotation(int angle) {
            AnnotsModulePINVOKE.Stamp_SetRotation(swigCPtr, angle);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The value is read first and returned only after the pending check, so a recorded native
        /// error throws instead of returning a meaningless int.
        /// </summary>
        public int GetRotation() {
            int ret = AnnotsModulePINVOKE.Stamp_GetRotation(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Calls a native entry point that is distinct from Stamp_SetRotation, with the angle
        /// forwarded as is.
        /// </summary>
        public void Rotate(int angle) {
            AnnotsModulePINVOKE.Stamp_Rotate(swigCPtr, angle);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// A null popup is sent as IntPtr.Zero through Popup2.getCPtr.
        /// </summary>
        public void SetPopup(global::evviria.pdf.annots.Popup2 popup) {
            AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, global::evviria.pdf.annots.Popup2.getCPtr(popup));  
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns the native string without polling Pending.
        /// </summary>
        public string GetTitle() {
            return AnnotsModulePINVOKE.Markup_GetTitle(swigCPtr);
        }
        
        public void SetTitle(string title) {
            AnnotsModulePINVOKE.Markup_SetTitle(swigCPtr, title);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns the native string without polling Pending, in the same way as GetTitle.
        /// </summary>
        public string GetSubject() {
            return AnnotsModulePINVOKE.Markup_GetSubject(swigCPtr);
        }
        
        public void SetSubject(string subject) {
            AnnotsModulePINVOKE.Markup_SetSubject(swigCPtr, subject);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The float goes through the usual read-then-check order before it is returned.
        /// </summary>
        public float GetOpacity() {
            float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The opacity is forwarded as given, with no managed clamping.
        /// </summary>
        public void SetOpacity(float opacity) {
            AnnotsModulePINVOKE.Markup_SetOpacity(swigCPtr, opacity);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns the native string directly, with no pending check.
        /// </summary>
        public string GetIntent() {
            return AnnotsModulePINVOKE.Markup_GetIntent(swigCPtr);
        }
        
        public void SetIntent(string intent) {
            AnnotsModulePINVOKE.Markup_SetIntent(swigCPtr, intent);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Each call builds a new owned PdfDateTime wrapper around the returned handle.
        /// </summary>
        public global::evviria.common.PdfDateTime GetCreationDateTime() {
            global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Only the handle of date_time crosses the boundary, and a null argument becomes
        /// IntPtr.Zero.
        /// </summary>
        public void SetCreationDateTime(global::evviria.common.PdfDateTime date_time) {
            AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Gives the count that bounds the index argument of GetReply and RemoveReply.
        /// </summary>
        public int GetReplyCount() {
            int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The index is passed straight through, with no managed bounds check. Any error recorded
        /// by the native call is rethrown by the check below before the Note2 is returned.
        /// </summary>
        public global::evviria.pdf.annots.Note2 GetReply(int index) {
            global::evviria.pdf.annots.Note2 ret = new global::evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Returns the new reply as an owned Note2 wrapper.
        /// </summary>
        public global::evviria.pdf.annots.Note2 AddReply() {
            global::evviria.pdf.annots.Note2 ret = new global::evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The index is forwarded unchanged, and the bool result is returned after the pending
        /// check.
        /// </summary>
        public bool RemoveReply(int index) {
            bool ret = AnnotsModulePINVOKE.Markup_RemoveReply(swigCPtr, index);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The bool result is returned only after the pending check passes.
        /// </summary>
        public bool RemoveAllReplies() {
            bool ret = AnnotsModulePINVOKE.Markup_RemoveAllReplies(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Queries the native group state on the same handle.
        /// </summary>
        public bool IsGrouped() {
            bool ret = AnnotsModulePINVOKE.Markup_IsGrouped(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The group header comes back typed as MarkupAnnot and wrapped with ownership true.
        /// </summary>
        public global::evviria.pdf.annots.MarkupAnnot GetGroupHeader() {
            global::evviria.pdf.annots.MarkupAnnot ret = new global::evviria.pdf.annots.MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The group elements are returned as one owned MarkupArray2 wrapper around the native
        /// array handle.
        /// </summary>
        public global::evviria.pdf.annots.MarkupArray2 GetGroupElements() {
            global::evviria.pdf.annots.MarkupArray2 ret = new global::evviria.pdf.annots.MarkupArray2(AnnotsModulePINVOKE.Markup_GetGroupElements(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
            
        /// <summary>
        /// The bool result is returned after the pending check.
        /// </summary>
        public bool Ungroup() {
            bool ret = AnnotsModulePINVOKE.Markup_Ungroup(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The enum is cast to int for the native call, so ReviewStateModel's numeric values must
        /// match what the native entry point expects.
        /// </summary>
        public int GetStateAnnotCount(global::evviria.pdf.annots.ReviewStateModel model) {
            int ret = AnnotsModulePINVOKE.Markup_GetStateAnnotCount(swigCPtr, (int)model);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The model is cast to int and the index is passed unchecked. The result is an owned
        /// Note2.
        /// </summary>
        public global::evviria.pdf.annots.Note2 GetStateAnnot(global::evviria.pdf.annots.ReviewStateModel model, int index) {
            global::evviria.pdf.annots.Note2 ret = new global::evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_GetStateAnnot(swigCPtr, (int)model, index), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Both enums are cast to int before crossing the boundary, so their numeric values must
        /// stay aligned with the native side.
        /// </summary>
        public global::evviria.pdf.annots.Note2 AddStateAnnot(global::evviria.pdf.annots.ReviewStateModel model, global::evviria.pdf.annots.ReviewState state) {
            global::evviria.pdf.annots.Note2 ret = new global::evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_AddStateAnnot(swigCPtr, (int)model, (int)state), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The bool result is returned after the pending check.
        /// </summary>
        public bool RemoveAllStateAnnots() {
            bool ret = AnnotsModulePINVOKE.Markup_RemoveAllStateAnnots(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
       
        /// <summary>
        /// Returns the native result without polling Pending.
        /// </summary>
        public bool IsEmpty() {
            bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Wraps the page handle in a new PdfPage that owns it.
        /// </summary>
        public evviria.pdf.PdfPage GetPage() {
            evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public bool IsMarkup() {
            bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// This method hides object.GetType. Through a Stamp2-typed reference it returns
        /// AnnotSubtype, but through an object or interface reference that lacks it, the call
        /// resolves to object.GetType and returns a System.Type.
        /// </summary>
        public global::evviria.pdf.annots.AnnotSubtype GetType() {
            int ret = AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            // The cast is unchecked. An int such as 999 that names no AnnotSubtype member still
            // becomes an AnnotSubtype value holding 999, and no exception is thrown.
            return (global::evviria.pdf.annots.AnnotSubtype)ret;
        }
        
        /// <summary>
        /// The index value is returned after the pending check.
        /// </summary>
        public int GetIndex() {
            int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Returns the native string without polling Pending.
        /// </summary>
        public string GetContent() {
            string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Content is forwarded as given.
        /// </summary>
        public void SetContent(string content) {
            AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Wraps the modified date in a new owned PdfDateTime.
        /// </summary>
        public global::evviria.common.PdfDateTime GetModifiedDateTime() {
            global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// A null date_time is sent as IntPtr.Zero.
        /// </summary>
        public void SetModifiedDateTime(global::evviria.common.PdfDateTime date_time) {
            AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns the raw flag bits as an int, with no pending check.
        /// </summary>
        public int GetFlags() {
            int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// The int is forwarded as a bit set, and no managed masking is applied.
        /// </summary>
        public void SetFlags(int flags) {
            AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns the native string without polling Pending.
        /// </summary>
        public string GetUniqueID() {
            string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// The id string is forwarded unchanged.
        /// </summary>
        public void SetUniqueID(string unique_id) {
            AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The rectangle comes back as a new owned Rect wrapper.
        /// </summary>
        public global::evviria.common.fxcrt.Rect GetRect() {
            global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Only the rect's handle is passed. The bool from the native call is returned after the
        /// pending check.
        /// </summary>
        public bool Move(global::evviria.common.fxcrt.Rect rect) {
            bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(rect));
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Wraps the border description in a new owned BorderInfo2.
        /// </summary>
        public global::evviria.pdf.annots.BorderInfo2 GetBorderInfo() {
            global::evviria.pdf.annots.BorderInfo2 ret = new global::evviria.pdf.annots.BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// A null border is sent as IntPtr.Zero through BorderInfo2.getCPtr.
        /// </summary>
        public void SetBorderInfo(global::evviria.pdf.annots.BorderInfo2 border) {
            AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, global::evviria.pdf.annots.BorderInfo2.getCPtr(border));
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns the color as a plain int, with no pending check.
        /// </summary>
        public int GetBorderColor() {
            int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// The color int is forwarded unchanged.
        /// </summary>
        public void SetBorderColor(int color) {
            AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The bool result is returned after the pending check.
        /// </summary>
        public bool ResetAppearanceStream() {
            bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The matrix is passed by handle, and the result is wrapped in a new owned DeviceRect.
        /// </summary>
        public global::evviria.common.fxcrt.DeviceRect GetDeviceRect(global::evviria.common.fxcrt.Matrix2D2 matrix) {
            global::evviria.common.fxcrt.DeviceRect ret = new global::evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Unlike the getters above, a zero handle here becomes null, and a nonzero handle is
        /// wrapped with ownership false. For example, a return of IntPtr.Zero gives null, while any
        /// other address gives a PdfDictionary(cPtr, false) that borrows the native dictionary.
        /// </summary>
        public global::evviria.pdf.objects.PdfDictionary GetDict() {
            global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
            global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The property enum is cast to int, so its numeric values must match the native side.
        /// </summary>
        public bool RemoveProperty(global::evviria.pdf.annots.AnnotProperty property) {
            bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Same zero-to-null and borrowed-wrapper rule as GetDict, so callers must check the result
        /// for null.
        /// </summary>
        public global::evviria.pdf.objects.PdfDictionary GetOptionalContent() {
            global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
            global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The mode enum is cast to int and the state string is forwarded unchanged. A zero handle
        /// yields null, and any other handle becomes a borrowed PdfStream (flag false).
        /// </summary>
        public global::evviria.pdf.objects.PdfStream GetAppearanceStream(global::evviria.pdf.annots.AppearanceMode type, string appearance_state) {
            global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
            global::evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfStream(cPtr, false);
            if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
