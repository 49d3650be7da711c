/*
 * IdentityProperties2 holds four identity strings (corporation, email, login name, name) in a
 * native object and reads or writes each one through ActionsModulePINVOKE calls. It can be built
 * empty, from four strings, or as a copy of another instance. Each string has a put_ and get_ pair
 * marked SpecialName, and Set writes all four in one native call. Only the copy constructor checks
 * for a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.pdf.actions {

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.actions.IIdentityPropertiesFactory), 16777216u)]
internal sealed partial class IdentityProperties2 : global::System.IDisposable, global::evviria.pdf.actions.IIdentityPropertiesClass {
  /// <summary>
  /// Pointer to the native properties object; every accessor passes it to the native side.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag from the constructor; all three public constructors pass true.
  /// </summary>
  private bool swigCMemOwn;

  internal IdentityProperties2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Null maps to IntPtr.Zero, which is what the copy constructor forwards if given null.
  /// </summary>
  internal static IntPtr getCPtr(IdentityProperties2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer delegates to Dispose, which the IDisposable interface on this class also
  /// exposes.
  /// </summary>
  ~IdentityProperties2() {
    Dispose();
  }

  /// <summary>
  /// Creates an empty native object and owns it.
  /// </summary>
  public IdentityProperties2() : this(ActionsModulePINVOKE.new_IdentityProperties__SWIG_0(), true) {
  }

  /// <summary>
  /// The four strings go to the native constructor in the order corporation, email, login_name,
  /// name, so swapping arguments swaps the stored fields.
  /// </summary>
  public IdentityProperties2([In] string corporation, [In] string email, [In] string login_name, [In] string name) : this(ActionsModulePINVOKE.new_IdentityProperties__SWIG_1(corporation, email, login_name, name), true) {
  }

  /// <summary>
  /// Copies from another instance through its pointer, and then rethrows any native error recorded
  /// during the copy.
  /// </summary>
  public IdentityProperties2([In] global::evviria.pdf.actions.IdentityProperties2 id_properities) : this(ActionsModulePINVOKE.new_IdentityProperties__SWIG_2(global::evviria.pdf.actions.IdentityProperties2.getCPtr(id_properities)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Writes all four fields in one call, in the same argument order as the four-string constructor.
  /// </summary>
  public void Set(string corporation, string email, string login_name, string name) {
    ActionsModulePINVOKE.IdentityProperties_Set(swigCPtr, corporation, email, login_name, name);
  }

  /// <summary>
  /// Setter half of the corporation accessor pair; it writes the value straight to native storage.
  /// </summary>
  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_corporation(string value) {
    ActionsModulePINVOKE.IdentityProperties_corporation_set(swigCPtr, value);
  }
/// <summary>
/// Reads corporation from the native object on each call; nothing is cached on the managed side.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]
  
  public string get_corporation() {
    return ActionsModulePINVOKE.IdentityProperties_corporation_get(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_email(string value) {
    ActionsModulePINVOKE.IdentityProperties_email_set(swigCPtr, value);
  }
[global::System.Runtime.CompilerServices.SpecialName]
  
  public string get_email() {
    return ActionsModulePINVOKE.IdentityProperties_email_get(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_login_name(string value) {
    ActionsModulePINVOKE.IdentityProperties_login_name_set(swigCPtr, value);
  }
[global::System.Runtime.CompilerServices.SpecialName]
  
  public string get_login_name() {
    return ActionsModulePINVOKE.IdentityProperties_login_name_get(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_name(string value) {
    ActionsModulePINVOKE.IdentityProperties_name_set(swigCPtr, value);
  }
[global::System.Runtime.CompilerServices.SpecialName]
  
  public string get_name() {
    return ActionsModulePINVOKE.IdentityProperties_name_get(swigCPtr);
  }
}

}
