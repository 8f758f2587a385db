/*
 * Parses a JSON object once and reads values from it by key paths such as
 * PotentialSessions[2].DriverName: dot-separated names, each optionally followed by one array
 * index in brackets. GetTokenFromPath resolves a path and returns null for a name that is absent.
 * The public readers built on it differ in how they treat a missing path.
 */
using System;
using Newtonsoft.Json.Linq;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class JsonParser
    {
        public const string OpenSquareBracket = "[";
        public const string ClosingSquareBracket = "]";
        public const string KeyDelimiter = ".";

        private readonly JObject _parsedJson;

        /// <summary>
        /// Surrounding whitespace is trimmed first. The text must hold a JSON object, because an
        /// array or malformed text makes JObject.Parse throw.
        /// </summary>
        public JsonParser(string jsonString)
        {
            jsonString = jsonString.Trim();
            _parsedJson = JObject.Parse(jsonString);
        }

        /// <summary>
        /// Example: input Sessions with index 3 gives Sessions[3].
        /// </summary>
        public static string CreateQualifiedStringForJson(string input, int index)
        {
            return input + OpenSquareBracket + index + ClosingSquareBracket;
        }

        /// <summary>
        /// Returns jsonKey followed by property with no delimiter added, so a caller that wants a
        /// dot between them must include it.
        /// </summary>
        public static string CreateQualifiedString(string property, string jsonKey)
        {
            return jsonKey + property;
        }

        public bool IsKeyPathValid(string keyPath)
        {
            var token = GetTokenFromPath(keyPath);
            return token != null;
        }

        /// <summary>
        /// The path must exist: a missing path leaves token null, and calling ToObject on it
        /// throws.
        /// </summary>
        public T GetValueForKey<T>(string keyPath)
        {
            var token = GetTokenFromPath(keyPath);

            return token.ToObject<T>();
        }

        public T TryGetValueForKeyOrDefault<T>(string keyPath, T defaultValue = default(T))
        {
            var token = GetTokenFromPath(keyPath);
            return token == null ? defaultValue : token.ToObject<T>();
        }

        /// <summary>
        /// Returns 0 both for a missing path and for a token that is not an array.
        /// </summary>
        public int GetArrayLength(string keyPath)
        {
            return (GetTokenFromPath(keyPath) as JArray)?.Count ?? 0;
        }

        /// <summary>
        /// Like GetValueForKey, this needs an existing path. A token with no children, such as {},
        /// [] or a plain value, counts as empty.
        /// </summary>
        public bool IsObjectEmpty(string keyPath)
        {
            var obj = GetTokenFromPath(keyPath);

            return !obj.HasValues;
        }

        /// <summary>
        /// Example, PotentialSessions[2].DriverName: the first segment splits into the name
        /// PotentialSessions and index 2. The name must be a property of the current object, and
        /// the token then becomes element 2 of that array. Because another segment follows, that
        /// element must have children and is cast to JObject for the lookup of DriverName, and the
        /// last token is returned as is.
        /// </summary>
        private JToken GetTokenFromPath(string keyPath)
        {
            var keys = keyPath.Split(KeyDelimiter.ToCharArray());
            JToken obj = _parsedJson;
            JObject searchObj = _parsedJson;

            for (int i = 0; i < keys.Length; i++)
            {
                var completeKey = keys[i];
                var key = completeKey;

                var startIndex = completeKey.IndexOf('[');
                var endIndex = completeKey.IndexOf(']');
                int index = -1;
                if (startIndex >= 0)
                {
                    // Reads the text between the first [ and the first ]. Empty brackets or a
                    // non-integer index throw FormatException rather than returning null.
                    var indexAsString = completeKey.Substring(startIndex + 1, endIndex - startIndex - 1);

                    if (string.IsNullOrEmpty(indexAsString))
                    {
                        throw new FormatException("Key path contains invalid array accessor characters.");
                    }
                             
                    if (!int.TryParse(indexAsString, out index))
                    {
                        throw new FormatException("Array access index is not a number.");
                    }

                    key = completeKey.Substring(0, startIndex);
                }

                var isValidKey = false;
                // Checked against the current object's property names so that a missing name ends
                // the walk with null.
                foreach (var prop in searchObj.Properties())
                {
                    if (prop.Name == key)
                    {
                        isValidKey = true;
                        break;
                    }
                }

                if (!isValidKey)
                {
                    return null;
                }
                
                if (startIndex >= 0)
                {
                    obj = obj[key];
                    obj = obj[index];
                }
                else
                {
                    obj = obj[completeKey];
                }

                // An intermediate token with no children ends the walk with null; one that has
                // children but is not an object, such as an array, fails the cast.
                if (i < keys.Length - 1)
                {
                    if (obj.HasValues)
                    {
                        searchObj = (JObject)obj;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            return obj;
        }
    }
}
