/*
 * Signature kinds: CERTIFICATION is 0, APPROVAL 1 and USAGE_RIGHTS 2.
 */
namespace ImageGear.Formats.PDF.Signatures
{
  public enum SignatureType
  {
    CERTIFICATION,
    APPROVAL,
    USAGE_RIGHTS
  }
}
