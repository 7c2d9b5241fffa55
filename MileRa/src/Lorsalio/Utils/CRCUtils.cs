using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Lorsalio.Utils
{
    /// <summary>
    /// CRC-32 style hashing of strings and bytes through a 256-entry lookup table, plus MD5 hex
    /// helpers.
    /// </summary>
    public class CRCUtils
    {
        private const uint Polynomial = 0xEDB88320;
        private const uint CRCSeed = 0xFFFFFFFF;
        private const uint TableSize = 256;

        private static uint[] s_table;

        public enum Case
        {
            Upper = 0,
            Lower,
            AsIs
        }

        public static int DefaultSprite { get; private set; }

        public CRCUtils()
        {
        }

        static CRCUtils()
        {

            // Must run before DefaultSprite is computed, since every Generate call reads s_table.
            InitialiseTable();

            DefaultSprite = GenerateInt("default_sprite");
        }
        public static int GenerateInt(string crcSource)
        {
            // The uint result is reinterpreted, so values at or above 0x80000000 come out
            // negative, e.g. 0xFFFFFFFF gives -1.
            return (int)Generate(crcSource);
        }

        public static int GenerateInt(string crcSource, Case stringCase)
        {
            return (int)Generate(crcSource, stringCase);
        }

        public static int GenerateInt(string crcSource, int seed)
        {
            // The int seed is reinterpreted as uint, e.g. -1 becomes 0xFFFFFFFF, the same value as
            // CRCSeed.
            return (int)Generate(crcSource, Case.Upper, (uint)seed);
        }

        /// <summary>
        /// Generates a crc value from a string
        /// </summary>
        /// <param name="crcSource">Generates a CRC from this string.</param>
        public static uint Generate(string crcSource)
        {
            // Defaults to upper case, so "abc" and "ABC" give the same value.
            return Generate(crcSource, Case.Upper);
        }

        /// <summary>
        /// Generates a CRC from a string.
        /// </summary>
        /// <param name = "crcSource">Generates a CRC from this string.</param>
        /// <param name = "stringCase">Should the string be handled as upper, lower or as is.<see cref="CRCUtils.Case"/></param>
        public static uint Generate(string crcSource, Case stringCase)
        {
            return Generate(crcSource, stringCase, CRCSeed);
        }

        public static uint Generate(string crcSource, uint seed)
        {
            return Generate(crcSource, Case.Upper, seed);
        }

        /// <summary>
        /// Generates a CRC from a string.
        /// </summary>
        /// <param name = "crcSource">Generates a CRC from this string.</param>
        /// <param name = "stringCase">Should the string be handled as upper, lower or as is.<see cref="CRCUtils.Case"/></param>
        /// <param name = "seed">Use a custom CRC seed value. This is useful when you have already started the CRC process,
        /// and you want to continue it with more values.</param>
        public static uint Generate(string crcSource, Case stringCase, uint seed)
        {
            // Null and empty input both return 0 whatever the seed, so they hash alike.
            if (crcSource == null)
            {
                return 0;
            }

            if (crcSource.Length == 0)
            {
                return 0;
            }

            string sourceStringCase = crcSource;

            if (stringCase == Case.Lower)
            {
                sourceStringCase = sourceStringCase.ToLower();
            }
            else if (stringCase == Case.Upper)
            {
                sourceStringCase = sourceStringCase.ToUpper();
            }

            uint crc = seed;
            foreach (char item in sourceStringCase)
            {
                // Only the low 8 bits of each UTF-16 char are mixed in, so characters that differ
                // only in their high byte hash the same.
                crc = (crc >> 8) ^ s_table[((uint)item ^ crc) & 0xFF];
            }

            // No final inversion is applied. The raw register is returned, which lets it be passed
            // back as a seed to continue over more text.
            return crc;
        }

        /// <summary>
        /// Generates a CRC from a string.
        /// </summary>
        /// <param name = "crcSource">Generates a CRC from this string.</param>
        public static uint Generate(byte[] crcSource)
        {
            if (crcSource == null)
            {
                return 0;
            }

            if (crcSource.Length == 0)
            {
                return 0;
            }

            uint crc = CRCSeed;
            foreach (byte item in crcSource)
            {
                crc = (crc >> 8) ^ s_table[item ^ crc & 0xFF];
            }

            return crc;
        }

        public static string GenerateHashFromFile(string path)
        {
            string text;

            using (StreamReader reader = new StreamReader(path))
            {
                text = reader.ReadToEnd();
            }

            // The hash covers the ASCII bytes of the decoded text, not the raw file bytes;
            // characters outside ASCII become '?' first.
            byte[] bytes = Encoding.ASCII.GetBytes(text);

            return GenerateHashFromData(bytes);
        }

        public static string GenerateHashFromData(byte[] inputBytes)
        {
            StringBuilder outputString = new StringBuilder();

            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] hash = md5.ComputeHash(inputBytes);

                for (int i = 0; i < hash.Length; i++)
                {
                    // Each byte becomes two upper-case hex digits, e.g. 0x0A gives "0A", so an MD5
                    // result is always 32 characters.
                    outputString.Append(hash[i].ToString("X2"));
                }
            }

            return outputString.ToString();
        }

        private static void InitialiseTable()
        {
            s_table = new uint[TableSize];

            // Each entry is its byte value shifted right eight times, XOR-ing in Polynomial
            // whenever a 1 bit drops off. Entry 0 stays 0.
            for (int i = 0; i < TableSize; i++)
            {
                uint crc = (uint)i;
                for (int j = 8; j > 0; j--)
                {
                    if ((crc & 1) == 1)
                    {
                        crc = (crc >> 1) ^ Polynomial;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }

                s_table[i] = crc;
            }
        }
    }
}
