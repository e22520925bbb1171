/*
 * Verification outcomes: OK is 0, followed by three kinds of problem.
 */
namespace ImageGear.Formats.PDF.Signatures
{
  public enum SignatureVerificationResult
  {
    OK,
    INTEGRITY_PROBLEM,
    CERTIFICATE_PROBLEM,
    UNALLOWED_MODIFICATION
  }
}
