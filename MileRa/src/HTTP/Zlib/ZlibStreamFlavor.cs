/*
 * Internal enum naming three stream formats, ZLIB, DEFLATE and GZIP, each with its own value.
 */
namespace HTTP.Zlib
{
    internal enum ZlibStreamFlavor
    {
        ZLIB = 1950,
        DEFLATE = 1951,
        GZIP = 1952
    }
}
