/*
 * Converts between key=value lines and string dictionaries, and flattens an XML root's child
 * elements into one; FromINI reads both the embedded key resources and the decrypted payloads.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Jalnolio.Licensing.Library
{
    internal static class DictionaryCollection
    {
        /// <summary>
        /// Blank input returns null, so callers indexing the result get NullReferenceException.
        /// Lines are split only on Environment.NewLine, lines without '=' are skipped, and each
        /// line splits at its first '=': "IV=a=b" gives key "IV" and value "a=b". A repeated key
        /// throws in Add.
        /// </summary>
        public static Dictionary<string, string> FromINI(this string data)
        {
            if (string.IsNullOrWhiteSpace(data))
                return null;

            string[] lines = data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, string> coll = new Dictionary<string, string>();

            int eqsgnindex = -1;

            string key = string.Empty;
            string value = string.Empty;

            int errorkey = 0;


            foreach (var item in lines)
            {
                eqsgnindex = item.IndexOf('=');

                if (eqsgnindex != -1)
                {
                    key = item.Substring(0, eqsgnindex).Trim();
                    value = item.Substring(eqsgnindex + 1).Trim();
                    
                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        coll.Add(key, value);
                    }
                    else
                    {
                        // Lines with an empty key are numbered: "=x" then "=y" give keys "1" and
                        // "2"; a real key "1" elsewhere would then collide and throw.
                        errorkey++;
                        coll.Add(errorkey.ToString(), value);
                    }
                }
                
            }

            return coll;
        }

        /// <summary>
        /// Joins pairs with Environment.NewLine and adds no trailing newline; null or empty gives
        /// "". A value containing a newline does not read back as one entry.
        /// </summary>
        public static string ToINI(this Dictionary<string, string> collection)
        {
            if(collection == null || collection.Count == 0)
                return string.Empty;

            string data = string.Empty;

            foreach (var pair in collection)
            {
                if (!string.IsNullOrEmpty(data))
                {
                    data += Environment.NewLine;
                }

                data += string.Format("{0}={1}", pair.Key, pair.Value);
            }

            return data;
        }

        public static Dictionary<string, string> FromXML(XDocument xdata)
        {
            Dictionary<string, string> coll = new Dictionary<string, string>();

            foreach (var item in xdata.Root.Elements())
            {
                // XName.ToString includes any namespace as "{ns}name"; duplicate element names
                // throw.
                coll.Add(item.Name.ToString(), item.Value);
            }

            return coll;
        }
    }
}
