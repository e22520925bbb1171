/*
 * Certification permission levels, from NONE at 1 up to form fill plus annotations at 3.
 */
namespace ImageGear.Formats.PDF.Signatures
{
  public enum CertificationSignaturePermissions
  {
    NONE = 1,
    FORM_FILL,
    FORM_FILL_AND_ANNOTATIONS
  }
}
