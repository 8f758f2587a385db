/*
 * Decodes serialized session data as UTF-8 into a JsonParser and reads one property of one entry
 * of its PotentialSessions array.
 */
using System.Text;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal static class JsonUtility
    {
        public static JsonParser GetJsonParserForSerializedData(byte[] serializedData)
        {
            return new JsonParser(Encoding.UTF8.GetString(serializedData));
        }
        
        /// <summary>
        /// Example: index 1 with key Location reads PotentialSessions[1].Location. Any exception,
        /// such as a value that cannot convert to T, is swallowed, and default(T) is returned, just
        /// as for a missing key.
        /// </summary>
        public static T GetPotentialSessionProperty<T>(JsonParser json, ulong index, string propertyKey)
        {
            var key = "PotentialSessions[" + index + "]." + propertyKey;

            var value = default(T);
            
            try
            {
                value = json.TryGetValueForKeyOrDefault(key, default(T));
            }
            catch
            {
            }

            return value;
        }
    }
}
