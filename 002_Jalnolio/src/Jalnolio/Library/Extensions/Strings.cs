namespace Jalnolio.Library.Extensions
{
    using System;
    using System.Collections.Generic;

    public static class Strings
    {
        /// <summary>
        /// Replacements run one after another in the dictionary's enumeration order, so text
        /// produced by an earlier pair can be replaced again by a later key.
        /// </summary>
        public static string Replacement(this string input, Dictionary<string, string> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection", "Collection is null.");
            }

            foreach (var pair in collection)
            {
                // A null input fails here with NullReferenceException, since the extension is
                // called on it directly.
                input = input.Replace(pair.Key, pair.Value);
            }

            return input;
        }

        /// <summary>
        /// Splits the string into chunks and inserts the designated inserting string
        /// </summary>
        /// <param name="chunklen">The length of each chunk to be delimited.</param>
        /// <param name="insertion">The inserting string to be added after each chunk</param>
        public static string ChunkInsert(this string input, byte chunklen = 76, string insertion = "\r\n")
        {
            if (chunklen < 1)
            {
                throw new ArgumentException("chunklen must be greather than 0.", "chunklen");
            }

            if (string.IsNullOrEmpty(insertion))
            {
                throw new ArgumentException("insertion is empty.", "insertion");
            }

            // One insertion per full chunk except after the last, e.g. length 10 with chunklen 4
            // gives 2 insertions: "abcd\r\nefgh\r\nij".
            int count = input.Length / chunklen;
            // When the length divides evenly, the trailing chunk gets no insertion, so the text
            // never ends with the insertion string.
            if (input.Length % chunklen == 0)
            {
                count--;
            }

            for (int i = 1; i <= count; i++)
            {
                // The offset skips the insertions already added, since each earlier one shifts the
                // later chunk boundaries by insertion.Length.
                input = input.Insert(chunklen * i + (i - 1) * insertion.Length, insertion);
            }

            return input;
        }
    }
}
