namespace HTTP.Zlib
{
    /// <summary>
    /// Declared out of numeric order, so each strategy's number comes from its value, not its
    /// position. default(CompressionStrategy) is DEFAULT.
    /// </summary>
    public enum CompressionStrategy : int
    {
        /// <summary>
        /// The default strategy. It is appropraite for most image compression scenarios.
        /// </summary>
        DEFAULT = 0,

        /// <summary>
        ///  The strategy parameter is used to tune the compression algorithm. Use the value HUFFMAN_ONLY to force Huffman encoding only (no Lempel-Ziv match).
        /// </summary>
        HUFFMAN_ONLY = 2,

        /// <summary>
        ///  The strategy parameter is used to tune the compression algorithm. Filtered data consists mostly of small values with a somewhat random distribution. In this case, the compression algorithm is tuned to compress them better.
        /// </summary>
        FILTERED = 1,
    }
}
