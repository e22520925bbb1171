/*
 * Encryption method codes, with RC4 at 0 and 2 and AES at 5 through 7.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFStdSecurityMethod
  {
    RC4_V1 = 0,
    RC4_V2 = 2,
    AES_V1 = 5,
    AES_V2 = 6,
    AES_V3 = 7
  }
}
