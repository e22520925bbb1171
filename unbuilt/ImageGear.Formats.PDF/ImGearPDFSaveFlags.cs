/*
 * Save options combined as bits. INCREMENTAL is 0, so it means only that FULL is absent; masking
 * flags with it always gives 0.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFSaveFlags
  {
    INCREMENTAL = 0,
    FULL = 1,
    COPY = 2,
    LINEARIZED = 4,
    WITH_PS_HEADER = 8,
    BINARY_OK = 16,
    COLLECT_GARBAGE = 32,
    FORCE_INCREMENTAL = 64,
    KEEP_MODDATE = 128,
    UNCOMPRESSED = 536870912,
    COMPRESSED = 131072,
    COMPRESS_STRUCTURE_ONLY = 262144,
    REMOVE_ASCII_FILTERS = 524288,
    ADD_FLATE = 1048576,
    REPLACE_LZW = 2097152,
    OPTIMIZE_XOBJECTS = 4194304,
    OPTIMIZE_CONTENT_STREAMS = 8388608,
    OPTIMIZE_FONTS = 16777216,
    DO_NOT_SAVE_FILE_ATTRIBUTES = 65536
  }
}
