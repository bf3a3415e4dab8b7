/*
 * String helpers: placeholder substitution for the request and signature templates, and insertion
 * of a separator every fixed number of characters.
 */
using System;
using System.Collections.Generic;

namespace Jalnolio.Licensing.Library.Extensions
{
    internal static class Strings
    {
        /// <summary>
        /// Keys are applied in the dictionary's enumeration order, and a later key also replaces
        /// text produced by an earlier one. A null input throws NullReferenceException.
        /// </summary>
        public static string Replacement(this string input, Dictionary<string, string> collection)
        {
            if (collection == null)
                throw new ArgumentNullException("collection", "Collection is null.");

            foreach (var pair in collection)
            {
                input = input.Replace(pair.Key, pair.Value);
            }

            return input;
        }

        public static string ChunkInsert(this string input, byte chunklen = 76, string insertion = "\r\n")
        {
            if (chunklen < 1)
                throw new ArgumentException("chunklen must be greather than 0.", "chunklen");

            if (string.IsNullOrEmpty(insertion))
                throw new ArgumentException("insertion is empty.", "insertion");

            // Counts the separators so that none is added at the very end. Length 10 with chunk 4
            // gives 2, inserted at 4 and 4*2+2=10 to make "abcd\r\nefgh\r\nij". Length 8 gives
            // 8/4=2, reduced to 1.
            int cycle = input.Length / chunklen;

            if (input.Length % chunklen == 0)
            {
                cycle--;
            }

            for (int i = 1; i <= cycle; i++)
            {
                // The offset adds the length of the separators already inserted, since each
                // insertion shifts the later text.
                input = input.Insert(chunklen * i + ((i - 1) * insertion.Length), insertion);
            }

            return input;
        }
    }
}
