/*
 * Adapts an RMS callback to the custom security callback base by casting it to
 * ICustomSecurityCallback.
 */
namespace evviria.pdf.security {
internal class RMSSecurityCallback : CustomSecurityCallback {
  public RMSSecurityCallback(IRMSSecurityCallback callback) : base((ICustomSecurityCallback)callback) {
  }
}

}
