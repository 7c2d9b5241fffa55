/*
 * Names the two directions a zlib stream can run in: compressing or decompressing.
 */
namespace HTTP.Zlib
{
  public enum CompressionMode
  {
    Compress,
    Decompress,
  }
}
