/*
 * Basic PDF object types, numbered from NULL at 0 through STREAM at 8.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFBasicType
  {
    NULL,
    INTEGER,
    FIXED,
    BOOLEAN,
    NAME,
    STRING,
    DICTIONARY,
    ARRAY,
    STREAM
  }
}
