/*
 * Security info bits: two password flags, followed by print, edit and copy.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFSecurityInfoFlags : uint
  {
    HAS_USER_PW = 1U,
    HAS_OWNER_PW = 2U,
    CAN_PRINT = 4U,
    CAN_EDIT = 8U,
    CAN_COPY = 16U
  }
}
